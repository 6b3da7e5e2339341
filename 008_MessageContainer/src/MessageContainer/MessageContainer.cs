using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace SOLRALOR.Messages
{
    /// <summary>
    /// This non-visible component extends the System.ComponentModel.Component class by a language-specific message
    /// catalogue within a single component.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    [ToolboxItem(false)]
    public class MessageContainer : Component
    {
        /// <summary>
        /// Initializes a new instance of the MessageContainer class.
        /// </summary>
        public MessageContainer()
            : this(Language_ISO639_1.None)
        {
        }

        /// <summary>
        /// Initializes a new instance of the MessageContainer class using a specific default language.
        /// </summary>
        /// <param name="defaultLanguage">Default language to look up</param>
        public MessageContainer(Language_ISO639_1 defaultLanguage)
        {
            // With the None default, each lookup resolves the language from the current thread's
            // culture. The fallback list starts empty.
            DefaultLanguage = defaultLanguage;
            PreferUICulture = true;
        }

        /// <summary>
        /// Specifies the default language which is used to lookup texts. All text records should at least be available in
        /// this language. If the current thread's language is used more than once then a cached value is used.
        /// </summary>
        [Description(@"The default language to look up. If set to None the current thread's language is used.")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Language_ISO639_1 DefaultLanguage { get; set; }

        /// <summary>
        /// An ordered stack of fallback languages which are to queried if a specific text record can't be found. Use this
        /// mechanism if only specific parts are available in a specific language but you'd like to provide label fallbacks
        /// in another language. Each record must at least be available in the FallbackLanguage. As a fallback, only use
        /// those languages which you are completely sure to be available in each and any text record.
        /// </summary>
        [Description(@"An array of fallback languages to look up if the DefaultLaguage can't be found")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Language_ISO639_1[] FallbackLanguages
        {
            get
            {
                return fallbackLanguages;
            }
            set
            {
                // Null is normalised to an empty array so readers can use Length without a null
                // check.
                if (value == null)
                {
                    fallbackLanguages = new Language_ISO639_1[] { };
                }
                else
                {
                    fallbackLanguages = value;
                }
            }
        }

        /// <summary>
        /// Specifies to either prefer the current thread's language or its user interface language if DefaultLanguage is
        /// specified as None.
        /// </summary>
        [Description(@"Specifies to either prefer the current thread's language or its user interface language if DefaultLanguage is None.")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool PreferUICulture { get; set; }

        /// <summary>
        /// Retrieves a message by name.
        /// </summary>
        /// <param name="name">Message name</param>
        /// <returns>Message or null if the name is unknown</returns>
        public Message GetMessage(string name)
        {
            Message msg;

            // A null name throws ArgumentNullException here instead of returning null.
            if (nameToMessage.TryGetValue(name, out msg))
            {
                return msg;
            }
            return null;
        }

        /// <summary>
        /// Retrieves a message's text for a specific language. If not available fallback languages are queried (if 'allowFallback'
        /// is true).
        /// </summary>
        /// <param name="name">Message name</param>
        /// <param name="language">One of the Language_ISO639_1 enumeration's ISO 639-1 representations</param>
        /// <param name="allowFallback">Allow fallback to the DefaultLanguage if the specified language is not available</param>
        /// <param name="exceptionOnError">Specifies whether exceptions are thrown for error conditions (true) or whether the
        /// method returns an 'empty' string (false)</param>
        /// <returns>Message's text</returns>
        public string GetText(string name, Language_ISO639_1 language, bool allowFallback, bool exceptionOnError)
        {
            Message msg = GetMessage(name);
            string txt;
            string curLang;
            Dictionary<string, Language_ISO639_1> mapCodeToLanguage;
            int i;

            if (msg != null)
            {
                if (language == Language_ISO639_1.None)
                {
                    // The assignment runs whether or not the test succeeds, so language takes
                    // DefaultLanguage even when that is not None.
                    if ((language = DefaultLanguage) == Language_ISO639_1.None)
                    {
                        if (PreferUICulture)
                        {
                            // PreferUICulture picks between the UI language and the formatting
                            // culture's language. It is only consulted when both the argument and
                            // DefaultLanguage are None.
                            curLang = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                        }
                        else
                        {
                            curLang = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
                        }

                        // results in some performance gain if cached
                        lock (this)
                        {
                            // lastCachedLangName starts out null, so the first lookup always
                            // misses. After that, a hit needs the same two-letter code as the last
                            // successful lookup. Reading both fields under the same lock as the
                            // writer keeps the pair consistent.
                            if (curLang == lastCachedLangName)
                            {
                                language = lastCachedLang;
                            }
                        }

                        // Language can still be None only on a cache miss. In that case the map is
                        // rebuilt by reflection on every miss. If the culture's code is not in the
                        // map, language stays None and the lookup below uses the None key.
                        if (language == Language_ISO639_1.None)
                        {
                            mapCodeToLanguage = GetCodeToLanguageDictionay();

                            if (mapCodeToLanguage.ContainsKey(curLang))
                            {
                                language = mapCodeToLanguage[curLang];

                                // cache look-up result
                                lock (this)
                                {
                                    // Both cache fields are written together in one lock, so a
                                    // reader never sees a language from one lookup paired with a
                                    // name from another. A code that is not in the map is never
                                    // cached.
                                    lastCachedLang = language;
                                    lastCachedLangName = curLang;
                                }
                            }
                        }            
                    }
                }

                if (msg.TryGetValue(language, out txt))
                {
                    return txt;
                }

                // try fallback languages
                if (allowFallback)
                {
                    // FallbackLanguages is never null because its setter replaces null with an
                    // empty array. An empty list means no fallback is tried.
                    for (i = 0; i < FallbackLanguages.Length; i++)
                    {
                        if (msg.TryGetValue(FallbackLanguages[i], out txt))
                        {
                            return txt;
                        }

                        // use 'None' to get any text in Message, assuming that dictionary is of size 1
                        if (FallbackLanguages[i] == Language_ISO639_1.None)
                        {
                            foreach (string text in msg.Values)
                            {
                                return text;
                            }
                        }
                    }
                }

                // This is reached when the message exists but none of the requested, default or
                // fallback languages has a text.
                if (exceptionOnError)
                {
                    throw new ApplicationException("Unable to find one of the specified languages");
                }
            }
            else if (exceptionOnError)
            {
                throw new ArgumentException(@"The specified name is unknown", "name");
            }
            // With exceptionOnError false, both an unknown name and a missing text return null.
            return null;
        }

        /// <summary>
        /// Builds a dictionary from language names (ISO 639-1) to members of the Language_ISO639_1 enumeration.
        /// </summary>
        /// <returns>A freshly constructed dictionary</returns>
        public static Dictionary<string, Language_ISO639_1> GetCodeToLanguageDictionay()
        {
            Dictionary<string, Language_ISO639_1> mapNameToLanguage = new Dictionary<string, Language_ISO639_1>();

            // "none" is added by hand. Any enum field whose attribute also says "none", or two
            // fields sharing an attribute name, would make Add throw ArgumentException.
            mapNameToLanguage.Add("none", Language_ISO639_1.None);

            foreach (FieldInfo fi in typeof(Language_ISO639_1).GetFields(BindingFlags.Static | BindingFlags.Public))
            {
                object[] attribs = fi.GetCustomAttributes(typeof(LanguageName_ISO639_1Attribute), false);

                // only one first level attribute of same type allowed
                if (attribs.Length > 0)
                {
                    LanguageName_ISO639_1Attribute attrib = (LanguageName_ISO639_1Attribute)attribs[0];

                    // The member is resolved from the field name, so the map holds the same value
                    // as the enum member carrying the attribute.
                    mapNameToLanguage.Add(attrib.Name, (Language_ISO639_1)Enum.Parse(typeof(Language_ISO639_1), fi.Name));
                }
            }
            return mapNameToLanguage;
        }

        /// <summary>
        /// Combines the current message collection with a schema-validated XML instance. Schema document is retrieved by
        /// accessing the public GetSchema() method. Please note that method is called on each invocation of
        /// MergeFromXML(). Possible duplicate messages in the current message collection are overwritten by the XML input's data.
        /// </summary>
        /// <param name="messageData">XML reader containing validatable message texts</param>
        /// <param name="mergeTextsOnly">Currently not evaluated; texts and comments of messages are always merged.</param>
        public void MergeFromXML(XmlReader messageData, bool mergeTextsOnly)
        {
            XmlDocument docInstance;

            using (XmlReader xsd = GetSchema())
            {
                XmlReaderSettings settings = new XmlReaderSettings();

                settings.Schemas.Add(null, xsd);
                settings.ValidationType = ValidationType.Schema;
                settings.IgnoreWhitespace = true;
                // With CloseInput set, disposing the validating reader also closes the caller's
                // messageData reader.
                settings.CloseInput = true;

                // load input data
                docInstance = new XmlDocument();

                using (XmlReader reader = XmlReader.Create(messageData, settings))
                {
                    // MoveToContent skips the declaration, comments and processing instructions.
                    // Because of that, the loaded document's FirstChild is the root element
                    // checked below.
                    reader.MoveToContent();

                    // the document is loaded after being validated
                    docInstance.Load(reader);
                }
            }

            XmlNamespaceManager nsMgr = new XmlNamespaceManager(docInstance.NameTable);

            nsMgr.AddNamespace("msg", solralor_msgtext_namespace);

            // begin parsing message catalogue nodes

            // select 'Messages' node which also is the top-most element
            XmlNode nd = docInstance.FirstChild;

            if (nd.LocalName != "Messages")
            {
                throw new ApplicationException("Root element 'Messages' not found");
            }

            if (nd.NamespaceURI != nsMgr.LookupNamespace("msg"))
            {
                throw new ApplicationException("Root element has an unexpected namespace URI");
            }

            // retrieve name to type map
            Dictionary<string, Language_ISO639_1> mapNameToLanguage = GetCodeToLanguageDictionay();

            // set default language if available
            XmlAttribute attrib = nd.Attributes["DefaultLanguage"];

            if (attrib != null)
            {
                // An unknown language code throws KeyNotFoundException. A merge overwrites the
                // container's DefaultLanguage.
                DefaultLanguage = mapNameToLanguage[attrib.Value];
            }

            // set fallback language stack if available
            XmlNodeList nodes = nd.SelectNodes("./msg:FallbackLanguage", nsMgr);

            // A file with FallbackLanguage elements replaces the whole fallback list rather than
            // appending to it. A file without them leaves the current list unchanged.
            if (nodes.Count > 0)
            {
                Language_ISO639_1[] fallbacks = new Language_ISO639_1[nodes.Count];

                for (int i = 0; i < nodes.Count; i++)
                {
                    fallbacks[i] = mapNameToLanguage[nodes[i].Attributes["Language"].Value];
                }
                FallbackLanguages = fallbacks;
            }

            // retrieve message dictionary
            foreach (XmlNode msgnode in nd.SelectNodes("./msg:Message", nsMgr))
            {
                string name = msgnode.Attributes["Name"].Value;

                Message msg = GetMessage(name);

                // An existing message is updated in place. Texts for languages in the file
                // overwrite existing ones, and texts for other languages are kept.
                if (msg == null)
                {
                    // add new message to message container
                    msg = new Message(name);

                    AddMessage(msg);
                }

                // assign comment if available
                attrib = msgnode.Attributes["Comment"];

                // The comment is only replaced when the attribute is present, so an absent
                // attribute keeps the previous comment.
                if (attrib != null)
                {
                    msg.Comment = attrib.Value;
                }

                // import message texts
                foreach (XmlNode textnode in msgnode.SelectNodes("./msg:Text", nsMgr))
                {
                    Language_ISO639_1 lang = mapNameToLanguage[textnode.Attributes["Language"].Value];

                    // The indexer setter overwrites any text already stored for this language.
                    msg[lang] = textnode.Attributes["Text"].Value;
                }
            }
        }

        /// <summary>
        /// Combines the current message collection with a schema-validated XML instance. Schema document is retrieved by
        /// accessing the public GetSchema() method. Please note that method is called on each invocation of
        /// MergeFromXML(). Possible duplicate messages in the current message collection are overwritten by the XML input's data.
        /// </summary>
        /// <param name="fileName">Path to XML document containing validatable message texts</param>
        /// <param name="mergeTextsOnly">Currently not evaluated; texts and comments of messages are always merged.</param>
        public void MergeFromXML(string fileName, bool mergeTextsOnly)
        {
            using (XmlTextReader reader = new XmlTextReader(fileName))
            {
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                reader.XmlResolver = null;
                MergeFromXML(reader, mergeTextsOnly);
            }
        }

        /// <summary>
        /// Retrieves a a validating schema document for a set of message texts.
        /// </summary>
        /// <returns>Schema document</returns>
        public XmlReader GetSchema()
        {
            // Each call creates a new stream over the embedded schema. The returned reader must be
            // disposed by the caller, as MergeFromXML does.
            MemoryStream ms = new MemoryStream(Properties.Resources.solralor_msgtexts);

            return XmlTextReader.Create(ms, null);
        }

        /// <summary>
        /// Adds an in-memory 'Message' instance to the message collection.
        /// </summary>
        /// <param name="message">Message to add</param>
        public void AddMessage(Message message)
        {
            // Names use the default case-sensitive comparer. A duplicate name throws
            // ArgumentException and a null name throws ArgumentNullException.
            nameToMessage.Add(message.Name, message);
        }

        /// <summary>
        /// Removes a message from the message collection.
        /// </summary>
        /// <param name="name">Name of message to remove</param>
        /// <returns>True if message could have been removed, false if message name was not found</returns>
        public bool RemoveMessage(string name)
        {
            return nameToMessage.Remove(name);
        }

        /// <summary>
        /// Clears the message collection.
        /// </summary>
        public void Clear()
        {
            nameToMessage.Clear();
        }

        /// <summary>
        /// Retrieves a message's text for a specific language. If not available fallback languages are queried (if 'allowFallback'
        /// is true).
        /// </summary>
        /// <param name="name">Message name</param>
        /// <returns>Message's text</returns>
        public string this[string name]
        {
            get
            {
                // This passes None with fallback and exceptions on, so an unknown name or a
                // missing text throws instead of returning null.
                return GetText(name, Language_ISO639_1.None, true, true);
            }
        }

        /// <summary>
        /// Represents a single message instance and its language-specific texts.
        /// </summary>
        [Serializable]
        public class Message : Dictionary<Language_ISO639_1, string>
        {
            private string name;

            /// <summary>
            /// Initializes a new instance of the Message class.
            /// </summary>
            /// <param name="name">Message name (case-sensitive)</param>
            public Message(string name)
            {
                this.name = name;
            }

            /// <summary>
            /// Initializes a new instance of the Message class using an IDictionary object (which is usually of type
            /// Dictionary<Language_ISO639_1, string>). This creates a shallow-copy.
            /// </summary>
            /// <param name="name">Message name (case-sensitive)</param>
            /// <param name="dictionary">dictionary to copy message texts from</param>
            public Message(string name, IDictionary<Language_ISO639_1, string> dictionary)
                : base(dictionary)
            {
                this.name = name;
            }

            /// <summary>
            /// Assigns an optional comment that indicates further information about the message or its intended context.
            /// Not used during runtime in lookup mechanisms, such as, MessageContainer.GetText().
            /// </summary>
            public string Comment { get; set; }

            /// <summary>
            /// Gets message name.
            /// </summary>
            public string Name { get { return name; } }
        }

        const string solralor_msgtext_namespace = "http://schemas.vendor.example/msgtext";
        Language_ISO639_1[] fallbackLanguages = new Language_ISO639_1[] { };
        Dictionary<string, Message> nameToMessage = new Dictionary<string, Message>();
        Language_ISO639_1 lastCachedLang;
        string lastCachedLangName;
    }
}
