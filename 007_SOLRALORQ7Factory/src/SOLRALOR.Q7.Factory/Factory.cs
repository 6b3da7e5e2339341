/*
 * Turns a project's data provider configuration into C# source with CodeDOM and compiles it into a
 * provider assembly. GenerateProviderCodes handles a 'Generated' assembly. For each data provider
 * it builds a namespace holding a provider class and a sub-namespace of data classes, which
 * CreateDataClassDeclaration declares recursively from the configured class tree and its SQL
 * columns. It also extracts each provider's XML configuration. GenerateProviderAssembly writes the
 * namespaces and the configurations to files, compiles them with the XML embedded as resources,
 * and then deletes the files. The generated provider reads its configuration back by resource name
 * and dispatches on data class names using the constructor parameter order recorded per class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Schema;
using System.CodeDom.Compiler;
using System.CodeDom;
using SOLRALOR.Q7.Base;
using Microsoft.CSharp;
using System.IO;
using System.Reflection;

namespace SOLRALOR.Q7.Factory {
    /// <summary>
    /// Instances keep only the three fields set at construction; all per-generation results flow
    /// through return values and out parameters, so one Factory can generate several assemblies in
    /// turn.
    /// </summary>
    public class Factory {
        /// <summary>
        /// Assemblies every generated provider is compiled against; GenerateProviderAssembly adds
        /// the database client assemblies for the chosen connection type on top of these.
        /// </summary>
        string[] defaultReferencedAssemblies;
        /// <summary>
        /// The same provider prints each namespace to source and later compiles those printed
        /// files.
        /// </summary>
        CSharpCodeProvider cSharp = new CSharpCodeProvider();
        /// <summary>
        /// BracingStyle "C" makes the printed source put each opening brace on its own line.
        /// </summary>
        CodeGeneratorOptions codeGeneratorOptions = new CodeGeneratorOptions()
        {
            BracingStyle = "C",
        };

        /// <summary>
        /// Root of every generated namespace: provider N lands in "BrabeDor.ProviderN" and its data
        /// classes in "BrabeDor.ProviderN.DataClasses".
        /// </summary>
        const string BASE_NAMESPACE_NAME = "BrabeDor";
        /// <summary>
        /// Key under which each CodeNamespace carries the file name it is printed to; set in
        /// GenerateProviderCodes and read back in GenerateProviderAssembly.
        /// </summary>
        const string USERDATA_FILENAME = "FileName";

        /// <summary>
        /// Bookkeeping for one generated data class, collected in depth-first order (a parent
        /// before its children) and later used to build the name-based dispatch in CreateDataObject
        /// and AddDataObject.
        /// </summary>
        class DataClassInfo
        {
            /// <summary>
            /// The configured class this record describes; its Name selects the branch in the
            /// generated dispatch.
            /// </summary>
            public tClass DataClass;
            /// <summary>
            /// Set by the caller to the parent class when the class is nested; stays null for
            /// top-level classes, whose objects AddDataObject attaches to the Data container
            /// instead.
            /// </summary>
            public tClass MasterDataClass;
            /// <summary>
            /// Shares the constructor's own parameter collection, so it also reflects parameters
            /// added after the assignment; the first two entries are the context and the master
            /// object.
            /// </summary>
            public CodeParameterDeclarationExpressionCollection ConstructorParameters;
        }

        /// <summary>
        /// Fills the default reference list; nothing else is prepared here.
        /// </summary>
        public Factory() {
            defaultReferencedAssemblies = new string[] { "System.dll", "System.Data.dll", "ReportDataProviderBase.dll" };
        }

        /// <summary>
        /// Declares the data class for dc in ns and then recurses into every child class, declaring
        /// each child in the same flat namespace. sqlColumns is the column set inherited from the
        /// nearest ancestor with its own SQL; top-level calls pass null. Returns the info record,
        /// which is already appended to dcInfos.
        /// </summary>
        DataClassInfo CreateDataClassDeclaration(CodeNamespace ns, tClass dc, List<DataClassInfo> dcInfos, tClassSQLColumn[] sqlColumns) {
            var dataClassInfo = new DataClassInfo();
            dataClassInfo.DataClass = dc;
            // Added before the recursion at the end, so a parent precedes its children in dcInfos
            // and therefore in the generated if / else-if chains.
            dcInfos.Add(dataClassInfo);

            // If the class is not part of the stored procedure itself, it stores
            // its columns in a different place in the schema.
            if (dc.SQL != null) {
                // The reassigned value is also what this class passes to its children, so nested
                // classes without SQL resolve their columns against this set.
                sqlColumns = dc.SQL.Columns;
            }

            // Pairs each data property with the one column whose Number equals its ColumnNumber;
            // Single throws if no column or more than one column matches.
            var properties = dc.Properties.OfType<tClassDataProperty>().Select(
                dp => new {
                    dprop = dp,
                    sqlcol = sqlColumns.Single(c => c.Number == dp.ColumnNumber)
                }).ToArray();

            // only put the master object in the Equals() check if this data class is
            // a child (i.e. is not at the root level).
            bool noMasterDataClass = dc.SQL == null;

            // construct a data class, start with class declaration
            var dataClass = new CodeTypeDeclaration(dc.Name);
            // Partial, so other source can add members to the same class.
            dataClass.IsPartial = true;
            ns.Types.Add(dataClass);

            // create a regular CLR class constructor
            var dataClassConstructor = new CodeConstructor() {
                Attributes = MemberAttributes.Public,
                Name = dataClass.Name,
            };
            // Captured by reference: parameters added below become visible through dataClassInfo,
            // and CreateDataObject reads them only after all classes are built.
            dataClassInfo.ConstructorParameters = dataClassConstructor.Parameters;
            // The context always comes first and the master object second; CreateDataObject
            // depends on this and starts reading property values at constructor index 2.
            dataClassConstructor.Parameters.Add(
                new CodeParameterDeclarationExpression(
                    typeof(ProviderContext), "_context"));
            dataClassConstructor.Statements.Add(
                new CodeAssignStatement(
                    new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "_context"),
                    new CodeArgumentReferenceExpression("_context")));
            dataClassConstructor.Parameters.Add(
                new CodeParameterDeclarationExpression(typeof(object), "_masterObject"));
            dataClassConstructor.Statements.Add(
                new CodeAssignStatement(
                    new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "_masterObject"),
                    new CodeArgumentReferenceExpression("_masterObject")));

            // Adds one constructor parameter per data property in the order of properties, so
            // positional values handed to CreateDataObject line up with them.
            foreach (var property in properties) {
                string propertyCLRType = property.sqlcol.CLRType;
                bool nullableValueType = false;
                if (property.sqlcol.Nullable) {
                    // Only nullable columns need the type resolved, to choose between T? and a
                    // reference type; for example a nullable "System.Int32" column becomes a
                    // "System.Int32?" parameter, while "System.String" stays unchanged.
                    var type = Type.GetType(propertyCLRType);
                    if (type == null) {
                        throw new ApplicationException("Unsupported column CLR type: " + propertyCLRType);
                    }
                    if (type.IsValueType) {
                        propertyCLRType += "?";
                        nullableValueType = true;
                    }
                }

                // The parameter carries the property's name, so the generated assignment reads
                // "this.Name = Name".
                dataClassConstructor.Parameters.Add(new CodeParameterDeclarationExpression(new CodeTypeReference(propertyCLRType), property.dprop.Name));

                // Some JET drivers don't properly convert Oracle NULL to DBNull.Value.
                // Normally, there are no NULL values in the properties exposed by
                // ReportProject (ever: no NULL PKs, no aggregate function is allowed to
                // expose NULL values). So, translate any NULL property into the default
                // value, because clearly something is wrong. An example of wrong is
                // the missing conversion between NULL and DBNull.Value (as with ODBC/ADO for JET
                // for example).
                if (nullableValueType && !property.dprop.Nullable) {
                    // Example: a nullable "System.Int32" column bound to a non-nullable property
                    // Qty yields the parameter "System.Int32? Qty" and the statement "this.Qty =
                    // Qty ?? default(System.Int32)", so a null from the driver becomes 0.
                    dataClassConstructor.Statements.Add(
                        new CodeAssignStatement(
                            new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), property.dprop.Name),
                            new CodeSnippetExpression(String.Format("{0} ?? default({1})", property.dprop.Name, property.sqlcol.CLRType))));
                }
                else {
                    dataClassConstructor.Statements.Add(
                        new CodeAssignStatement(
                            new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), property.dprop.Name),
                            new CodeArgumentReferenceExpression(property.dprop.Name))
                    );
                }
            }

            // initialize collections for SQL-level property-less children (List<ChildClass>)
            foreach (var child in dc.Class.Where(ch => ch.Multiplicity == tMultiplicity.Item1)) {
                // Item1 children are list-valued, so each list is created in the constructor and
                // is not null on a new object; children with other multiplicities are left
                // unassigned. The open List<> reference plus the child name as type argument
                // prints as a List of the child class.
                var childType = new CodeTypeReference(typeof(List<>));
                childType.TypeArguments.Add(child.Name);
                dataClassConstructor.Statements.Add(new CodeAssignStatement(
                    new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), child.Name),
                    new CodeObjectCreateExpression(childType)));
            }

            // The constructor now takes _context, _masterObject and then one value per data
            // property; the two private fields declared next hold the first two arguments.
            dataClass.Members.Add(dataClassConstructor);

            // track the context
            dataClass.Members.Add(new CodeMemberField() {
                Name = "_context",
                Type = new CodeTypeReference(typeof(ProviderContext)),
                Attributes = MemberAttributes.Private,
            });

            // track the master object
            dataClass.Members.Add(new CodeMemberField() {
                Name = "_masterObject",
                Type = new CodeTypeReference(typeof(object)),
                Attributes = MemberAttributes.Private,
            });

            // For each column in the SQL class, add a property.
            // Why a property and not a field? So we can have [Display] attributes etc by the
            // property declarations.
            foreach (var property in properties) {
                // CodeDOM has no auto-property, so this is a field whose name carries " { get;
                // set; }//". The printer writes "public T Name { get; set; }//;", and the trailing
                // comment swallows the field's semicolon.
                var p = new CodeMemberField() {
                    Name = property.dprop.Name + " { get; set; }//",
                };
                string propertyCLRType = property.sqlcol.CLRType;
                // The declared type follows the property's own Nullable flag, while the
                // constructor parameter followed the column's. A nullable value column feeding a
                // non-nullable property therefore lands in a plain T, which matches the "??
                // default(T)" assignment.
                if (property.dprop.Nullable && Type.GetType(propertyCLRType).IsValueType) {
                    propertyCLRType += "?";
                }
                p.Type = new CodeTypeReference(propertyCLRType);
                p.Attributes = MemberAttributes.Public;
                dataClass.Members.Add(p);
            }

            // Add each computed property.
            foreach (var cprop in dc.Properties.OfType<tClassComputedProperty>()) {
                // Each computed property is a read-only string whose getter returns
                // this._context.TranslateProperty(this, "Name", this.<BasedOn>), so the text is
                // produced at each read from the property named by BasedOn. Final makes it
                // non-virtual.
                var c = new CodeMemberProperty() {
                    Name = cprop.Name,
                    Type = new CodeTypeReference(typeof(string)),
                    Attributes = MemberAttributes.Public | MemberAttributes.Final
                };

                c.GetStatements.Add(
                    new CodeMethodReturnStatement(
                        new CodeMethodInvokeExpression(
                            new CodeMethodReferenceExpression(
                                new CodeFieldReferenceExpression(
                                    new CodeThisReferenceExpression(), "_context"),
                                "TranslateProperty"),
                            new CodeThisReferenceExpression(),
                            new CodePrimitiveExpression(cprop.Name),
                            new CodePropertyReferenceExpression(
                                new CodeThisReferenceExpression(),
                                cprop.BasedOn)
                            )));
                dataClass.Members.Add(c);
            }

            // Equals and GetHashCode are overridden only when at least one data property is a
            // primary key; otherwise the class keeps the equality of object.
            if (properties.Any(c => c.dprop.PrimaryKey)) {
                var eq = new CodeMemberMethod() {
                    Name = "Equals",
                    Attributes = MemberAttributes.Public | MemberAttributes.Override,
                    ReturnType = new CodeTypeReference(typeof(bool)),
                };
                eq.Parameters.Add(new CodeParameterDeclarationExpression(typeof(object), "obj"));
                // The generated body is: obj2 = obj as ClassName; if (obj2 != null) return <key
                // comparison>; else return base.Equals(obj).
                eq.Statements.Add(new CodeVariableDeclarationStatement(new CodeTypeReference(dataClass.Name), "obj2"));
                eq.Statements.Add(new CodeAssignStatement(new CodeVariableReferenceExpression("obj2"),
                        new CodeSnippetExpression("obj as " + dataClass.Name)));
                // One "this.Key == obj2.Key" comparison per key property, in the order of
                // properties.
                var exprs = properties.Where(c => c.dprop.PrimaryKey)
                    .Select(
                        c => (CodeExpression)new CodeBinaryOperatorExpression(new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), c.dprop.Name),
                            CodeBinaryOperatorType.IdentityEquality,
                            new CodePropertyReferenceExpression(new CodeVariableReferenceExpression("obj2"), c.dprop.Name))).ToList();
                // When dc has no SQL of its own, this adds
                // this._masterObject.Equals(obj2._masterObject), so two objects with equal keys
                // match only if their master objects are equal too.
                if (noMasterDataClass) {
                    exprs.Add(new CodeMethodInvokeExpression(
                        new CodeMethodReferenceExpression(
                            new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "_masterObject"), "Equals"),
                        new CodeFieldReferenceExpression(new CodeVariableReferenceExpression("obj2"), "_masterObject")));
                }
                CodeExpression r;
                // Folds the comparisons from left to right: with keys A, B and C the condition
                // becomes ((this.A == obj2.A && this.B == obj2.B) && this.C == obj2.C). exprs is
                // never empty here, because this block requires a key.
                if (exprs.Count > 1) {
                    r = new CodeBinaryOperatorExpression(exprs[0], CodeBinaryOperatorType.BooleanAnd, exprs[1]);
                    for (int i = 2; i < exprs.Count; ++i) {
                        r = new CodeBinaryOperatorExpression(r, CodeBinaryOperatorType.BooleanAnd, exprs[i]);
                    }
                }
                else {
                    r = exprs[0];
                }
                eq.Statements.Add(new CodeConditionStatement(
                    new CodeBinaryOperatorExpression(
                        new CodeVariableReferenceExpression("obj2"), CodeBinaryOperatorType.IdentityInequality,
                        new CodePrimitiveExpression(null)),
                        new CodeStatement[] { new CodeMethodReturnStatement(r) },
                        new CodeStatement[] { new CodeMethodReturnStatement(
                            new CodeMethodInvokeExpression(new CodeBaseReferenceExpression(), "Equals",
                                new CodeArgumentReferenceExpression("obj"))) }));
                dataClass.Members.Add(eq);

                var ghc = new CodeMemberMethod() { Name = "GetHashCode",
                    Attributes = MemberAttributes.Override | MemberAttributes.Public,
                    ReturnType = new CodeTypeReference(typeof(int)) };
                // Builds the hash as a snippet that XORs the same key properties Equals compares,
                // for example "this.Id.GetHashCode() ^ this.Code.GetHashCode()", so objects that
                // compare equal get equal hashes.
                string code = String.Empty;
                foreach (var c in properties.Where(c => c.dprop.PrimaryKey)) {
                    if (!String.IsNullOrEmpty(code)) {
                        code += " ^ ";
                    }
                    code += "this." + c.dprop.Name + ".GetHashCode()";
                }
                // At least one key term was appended above, so the leading " ^ " always joins onto
                // an existing term; the master term mirrors the one added to Equals.
                if (noMasterDataClass) {
                    code += " ^ this._masterObject.GetHashCode()";
                }
                ghc.Statements.Add(new CodeMethodReturnStatement(new CodeSnippetExpression(code)));
                dataClass.Members.Add(ghc);
            }

            // Add each regular property-less child.
            foreach (var child in dc.Class) {
                // Each child gets a property on its parent using the same auto-property field
                // trick.
                var p = new CodeMemberField() {
                    Name = child.Name + " { get; set; }//",
                    Attributes = MemberAttributes.Public,
                };
                // Item1 yields a List of the child type, created in the constructor above; any
                // other multiplicity yields a single reference marked with the attribute.
                if (child.Multiplicity == tMultiplicity.Item1) { // one-to-many
                    p.Type = new CodeTypeReference(typeof(List<>));
                    p.Type.TypeArguments.Add(child.Name);
                }
                else {
                    p.Type = new CodeTypeReference(child.Name);
                    // Mark one-to-one, one-or-zero-to-zero properties with an attribute so
                    // Report and TestProvider know.
                    p.CustomAttributes.Add(new CodeAttributeDeclaration(
                        new CodeTypeReference(typeof(SingletonDataObjectReferenceAttribute))));
                }
                // The child class is then declared in the same namespace with sqlColumns as
                // resolved for this class. Its returned info gets dc as master, so AddDataObject
                // casts the master object to dc's class.
                dataClass.Members.Add(p);

                // Create the child class declaration.
                CreateDataClassDeclaration(ns, child, dcInfos, sqlColumns).MasterDataClass = dc;
            }

            return dataClassInfo;
        }

        /// <summary>
        /// Finds the one DataProvider with Id providerId inside the one DataProviderAssembly whose
        /// InternalName is assemblyInternalName; Single throws if either is missing or duplicated.
        /// </summary>
        public static XElement GetProviderConfigFromXDocument(XDocument doc, string assemblyInternalName, string providerId) {
            var ns = doc.Root.GetDefaultNamespace();
            var xprov = doc.Root.Element(ns + "DataProviders")
                .Elements(ns + "DataProviderAssembly")
                    .Single(asm => asm.Attribute("InternalName").Value == assemblyInternalName)
                .Elements(ns + "DataProvider")
                    .Single(dp => dp.Attribute("Id").Value == providerId);
            // Renames the provider element and all its descendants to their local names, dropping
            // the document's default namespace. The element stays attached to doc, so doc itself
            // is changed in place.
            foreach (var elem in xprov.DescendantsAndSelf()) {
                elem.Name = elem.Name.LocalName;
            }
            return xprov;
        }

        /// <summary>
        /// Maps a connection string type to the full name of its ADO.NET connection class. When
        /// assemblyQualifiedName is true, the assembly identity is appended after a comma. Any
        /// other enum value throws ApplicationException.
        /// </summary>
        public static string GetDbConnectionTypeName(tConnectionStringType tConnectionStringType, bool assemblyQualifiedName) {
            string r;
            switch (tConnectionStringType) {
            case tConnectionStringType.SqlClient:
                r = "System.Data.SqlClient.SqlConnection";
                if (assemblyQualifiedName) {
                    r += ", System.Data, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
                }
                break;
            case tConnectionStringType.Devart:
                r = "Devart.Data.Oracle.OracleConnection";
                if (assemblyQualifiedName) {
                    r += ", Devart.Data.Oracle, Version=7.0.25.0, Culture=neutral, PublicKeyToken=09af7300eec23701";
                }
                break;
            case tConnectionStringType.Firebird:
                r = "FirebirdSql.Data.FirebirdClient.FbConnection";
                if (assemblyQualifiedName) {
                    r += ", FirebirdSql.Data.FirebirdClient, Version=10.3.4.0, Culture=neutral, PublicKeyToken=3750abcc3150b00c";
                }
                break;
            case tConnectionStringType.MySQL:
                r = "MySql.Data.MySqlClient.MySqlConnection";
                if (assemblyQualifiedName) {
                    r += ", MySql.Data, Version=8.0.31.0, Culture=neutral, PublicKeyToken=c5687fc88969c44d";
                }
                break;
            default:
                throw new ApplicationException("tConnectionStringType value unknown");
            }
            return r;
        }

        /// <summary>
        /// Builds the CodeDOM for every data provider in assembly and returns it in code, along
        /// with each provider's XML configuration keyed by the manifest resource name the generated
        /// provider opens. Only 'Generated' assemblies with at least one connection string
        /// reference are accepted.
        /// </summary>
        public void GenerateProviderCodes(Project project, ProjectConfigDataProviderAssembly assembly, out CodeCompileUnit code, out Dictionary<string, XElement> resourceNamesAndProviderConfigs) {
            if (assembly.AssemblyType != tDataProviderAssemblyType.Generated) {
                throw new ArgumentException("Cannot generate; assembly is not of type 'Generated'");
            }

            if (assembly.ConnectionStringReferences.Length < 1) {
                throw new ArgumentException("Cannot generate; Connection string reference is missing");
            }

            var projConfig = project.ProjectConfig;
            // Only the first connection string reference is used; Single throws unless exactly one
            // project connection string has that name.
            var projConnectionString = projConfig.ConnectionStrings.Single(
                    c => c.Name == assembly.ConnectionStringReferences[0].ConnectionStringName);

            code = new CodeCompileUnit();
            resourceNamesAndProviderConfigs = new Dictionary<string, XElement>();

            // The assembly only needs domain-specific project configuration. Don't send
            // test files, nor connection strings, just the related data provider
            // configuration.
            var exnDoc = project.ProjectConfigToXDocument(projConfig, true /* include assemblies */, false /* strip secret data */);

            // For each encapsulated data provider...
            for (int i = 0; i < assembly.DataProvider.Length; ++i) {
                // i counts from 0 but names count from 1. The first provider becomes class
                // Provider1 in namespace BrabeDor.Provider1, printed to Provider1.cs, with its
                // data classes in BrabeDor.Provider1.DataClasses, printed to
                // Provider1.DataClasses.cs.
                var assemblyProvider = assembly.DataProvider[i];
                // Namespace is unique for each data provider so that DataClasses
                // can exist in multiple sub-domains.
                var providerType = "Provider" + (i + 1);
                var ns = new CodeNamespace(BASE_NAMESPACE_NAME + "." + providerType);
                ns.UserData.Add(USERDATA_FILENAME, providerType + ".cs");
                // These imports go only to the provider namespace; the data class namespace gets
                // no imports.
                ns.Imports.Add(new CodeNamespaceImport("System.Collections.Generic"));
                ns.Imports.Add(new CodeNamespaceImport("System.Diagnostics"));
                ns.Imports.Add(new CodeNamespaceImport("System.Globalization"));
                code.Namespaces.Add(ns);

                var nsDC = new CodeNamespace(ns.Name + ".DataClasses");
                nsDC.UserData.Add(USERDATA_FILENAME, providerType + ".DataClasses.cs");
                code.Namespaces.Add(nsDC);

                // Must equal the name under which GenerateProviderAssembly embeds the file,
                // because the provider constructor opens the resource stream by this exact string.
                var exnXmlResourceName = ns.Name + ".xml";

                // Pre-generate the XML configurations.
                XElement exn = GetProviderConfigFromXDocument(exnDoc, assembly.InternalName, assemblyProvider.Id);

                // Keys cannot collide, since each provider has its own namespace name.
                resourceNamesAndProviderConfigs.Add(exnXmlResourceName, exn);

                // This check also guarantees that the dispatch chains in CreateDataObject and
                // AddDataObject below get at least one condition.
                if (assemblyProvider.DataClasses.Class.Length == 0) {
                    throw new ArgumentException("Cannot generate; No DataClasses are declared");
                }

                var dataClassInfos = new List<DataClassInfo>();

                // Make the DataClasses
                foreach (var dc in assemblyProvider.DataClasses.Class) {
                    // Top-level classes start with no inherited columns, so their data properties
                    // can only resolve against their own SQL.
                    CreateDataClassDeclaration(nsDC, dc, dataClassInfos, null);
                }

                // Declare the provider class for this data provider
                var provider = new CodeTypeDeclaration(providerType);
                // The provider class is partial and carries ProviderInfoAttribute with the
                // provider's Id and Comment.
                provider.IsPartial = true;
                provider.CustomAttributes.Add(new CodeAttributeDeclaration(
                    new CodeTypeReference(typeof(ProviderInfoAttribute)),
                    new CodeAttributeArgument(new CodePrimitiveExpression(assemblyProvider.Id)),
                    new CodeAttributeArgument(new CodePrimitiveExpression(assemblyProvider.Comment))));

                var inheritType = new CodeTypeReference(typeof(ProviderGeneratedBase<>));
                // Only the namespace-qualified name is used as the generic argument; the compiler
                // finds the type through the client assembly that GenerateProviderAssembly
                // references for the same connection type.
                inheritType.TypeArguments.Add(GetDbConnectionTypeName(projConnectionString.Type, false));

                provider.BaseTypes.Add(inheritType);
                ns.Types.Add(provider);

                // create the .ctor() of the provider
                var providerCtor = new CodeConstructor() {
                    Attributes = MemberAttributes.Public,
                    Name = provider.Name,
                };
                providerCtor.Parameters.Add(new CodeParameterDeclarationExpression(typeof(string[]), "connectionStrings"));
                providerCtor.Parameters.Add(new CodeParameterDeclarationExpression(typeof(Dictionary<string, string>), "extraSettings"));
                providerCtor.Parameters.Add(new CodeParameterDeclarationExpression(typeof(IFormatProvider), "formatProvider"));
                providerCtor.Parameters.Add(new CodeParameterDeclarationExpression(typeof(string[]), "twoLetterISOLanguageNames"));
                providerCtor.BaseConstructorArgs.Add(new CodeArgumentReferenceExpression("connectionStrings"));
                providerCtor.BaseConstructorArgs.Add(new CodeArgumentReferenceExpression("extraSettings"));
                providerCtor.BaseConstructorArgs.Add(new CodeArgumentReferenceExpression("formatProvider"));
                providerCtor.BaseConstructorArgs.Add(new CodeArgumentReferenceExpression("twoLetterISOLanguageNames"));
                // The fifth base argument is the XML configuration, read at run time with
                // Assembly.GetExecutingAssembly().GetManifestResourceStream("BrabeDor.ProviderN.xml"),
                // that is, from the generated assembly itself.
                providerCtor.BaseConstructorArgs.Add(
                    new CodeMethodInvokeExpression(
                        new CodeMethodReferenceExpression(
                            new CodeMethodInvokeExpression(new CodeMethodReferenceExpression(new CodeTypeReferenceExpression(typeof(Assembly)), "GetExecutingAssembly")),
                            "GetManifestResourceStream"),
                        new CodePrimitiveExpression(exnXmlResourceName)));
                // These entries are added in the constructor body, so they reach ExtraSettings
                // only after the base constructor has run. The Devart type gets both entries,
                // Firebird and MySQL only the date/time one, and SqlClient none.
                if (projConnectionString.Type == tConnectionStringType.Devart) {
                    providerCtor.Statements.Add(new CodeMethodInvokeExpression(
                        new CodeMethodReferenceExpression(
                            new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "ExtraSettings"),
                            "Add"),
                        new CodePrimitiveExpression("__DontProvideUnusedCommandParameters"),
                        new CodePrimitiveExpression("Yes")));
                }
                if (projConnectionString.Type != tConnectionStringType.SqlClient) {
                    providerCtor.Statements.Add(new CodeMethodInvokeExpression(
                        new CodeMethodReferenceExpression(
                            new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "ExtraSettings"),
                            "Add"),
                        new CodePrimitiveExpression("__DontUseNewDateTimeTypes"),
                        new CodePrimitiveExpression("Yes")));
                }
                provider.Members.Add(providerCtor);

                // Data is a class nested in the provider and returned by GetReportDataType; it has
                // one property per top-level data class and serves as the master object of those
                // classes in AddDataObject.
                var dataCollection = new CodeTypeDeclaration("Data");
                var dataCollectionCtor = new CodeConstructor() {
                    Attributes = MemberAttributes.Public,
                    Name = dataCollection.Name,
                };
                dataCollection.Members.Add(dataCollectionCtor);

                // create the __Reset of the provider
                var providerReset = new CodeMemberMethod() {
                    Name = "__Reset",
                    Attributes = MemberAttributes.Assembly | MemberAttributes.Final,
                    ReturnType = new CodeTypeReference("System.Void"),
                };
                // __Reset is internal and non-virtual; RefreshReportData calls it to empty the
                // container before the base class reloads it.
                dataCollection.Members.Add(providerReset);

                foreach (var dc in assemblyProvider.DataClasses.Class) {
                    var p = new CodeMemberField() {
                        Name = dc.Name + " { get; set; }//",
                        Attributes = MemberAttributes.Public,
                    };
                    if (dc.Multiplicity == tMultiplicity.Item1) { // one-to-many
                        p.Type = new CodeTypeReference(typeof(List<>));
                        // Data lives in the provider namespace, so it names data classes with
                        // their full DataClasses namespace.
                        p.Type.TypeArguments.Add(nsDC.Name + "." + dc.Name);
                    }
                    else { // one-or-zero-to-zero, or one-to-that
                        p.Type = new CodeTypeReference(nsDC.Name + "." + dc.Name);
                        // Mark one-to-one, one-or-zero-to-zero properties with an attribute so
                        // Report and TestProvider know.
                        p.CustomAttributes.Add(new CodeAttributeDeclaration(
                            new CodeTypeReference(typeof(SingletonDataObjectReferenceAttribute))));
                    }
                    dataCollection.Members.Add(p);

                    // Lists are created once in the Data constructor and only cleared by __Reset,
                    // keeping the same instances; single references are set back to null.
                    if (dc.Multiplicity == tMultiplicity.Item1) { // one-to-many
                        dataCollectionCtor.Statements.Add(
                            new CodeAssignStatement(
                                new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), dc.Name),
                                new CodeObjectCreateExpression(p.Type)));
                        providerReset.Statements.Add(new CodeMethodInvokeExpression(
                                new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), dc.Name),
                                "Clear"));
                    }
                    else {
                        providerReset.Statements.Add(
                            new CodeAssignStatement(
                                new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), dc.Name),
                                new CodePrimitiveExpression(null)));
                    }
                }

                provider.Members.Add(dataCollection);

                var getReportDataType = new CodeMemberMethod() {
                    Name = "GetReportDataType",
                    Attributes = MemberAttributes.Public | MemberAttributes.Override,
                    ReturnType = new CodeTypeReference(typeof(Type)),
                };
                // typeof(Data) resolves to this provider's nested container class.
                getReportDataType.Statements.Add(new CodeMethodReturnStatement(new CodeTypeOfExpression(dataCollection.Name)));
                provider.Members.Add(getReportDataType);

                var refreshReportData = new CodeMemberMethod() {
                    Name = "RefreshReportData",
                    Attributes = MemberAttributes.Public | MemberAttributes.Override,
                    ReturnType = new CodeTypeReference(typeof(bool)),
                };
                refreshReportData.Parameters.Add(new CodeParameterDeclarationExpression(typeof(object), "dataObject"));
                refreshReportData.Parameters.Add(new CodeParameterDeclarationExpression(typeof(LoadProgressDelegate), "progressCallback"));
                // The generated code casts dataObject to Data before resetting it, so any other
                // object raises InvalidCastException; the base class then performs the actual
                // refresh.
                refreshReportData.Statements.Add(
                    new CodeMethodInvokeExpression(
                        new CodeCastExpression(new CodeTypeReference(dataCollection.Name), new CodeArgumentReferenceExpression("dataObject")),
                        "__Reset"));
                refreshReportData.Statements.Add(new CodeMethodReturnStatement(
                    new CodeMethodInvokeExpression(
                        new CodeBaseReferenceExpression(), "RefreshReportData",
                        new CodeArgumentReferenceExpression("dataObject"),
                        new CodeArgumentReferenceExpression("progressCallback"))));
                provider.Members.Add(refreshReportData);

                // Provide a method to create a data object from a class name. This will help
                // edit-and-continue scenarios where you _modify_ a DataClass declaration (but using
                // langauge syntax, you still need to instantiate _something_).
                var createDataObject = new CodeMemberMethod() {
                    Name = "CreateDataObject",
                    Attributes = MemberAttributes.Family | MemberAttributes.Override,
                    ReturnType = new CodeTypeReference(typeof(object)),
                };
                createDataObject.Parameters.Add(new CodeParameterDeclarationExpression(typeof(string), "className"));
                createDataObject.Parameters.Add(new CodeParameterDeclarationExpression(typeof(object), "masterObject"));
                createDataObject.Parameters.Add(new CodeParameterDeclarationExpression(typeof(object[]), "properties"));
                // Builds an if / else-if chain by nesting: the first class fills the initial
                // condition, and each later class puts a new condition into the previous else
                // branch. Example for Order then Line: if (className == "Order") return new
                // DataClasses.Order(...); else if (className == "Line") return new
                // DataClasses.Line(...); else throw.
                var cdoTest = new CodeConditionStatement();
                createDataObject.Statements.Add(cdoTest);
                foreach (var dc in dataClassInfos) {
                    if (cdoTest.TrueStatements.Count > 0) {
                        var newTest = new CodeConditionStatement();
                        cdoTest.FalseStatements.Add(newTest);
                        cdoTest = newTest;
                    }
                    cdoTest.Condition = new CodeBinaryOperatorExpression(
                            new CodeArgumentReferenceExpression("className"),
                            CodeBinaryOperatorType.IdentityEquality,
                            new CodePrimitiveExpression(dc.DataClass.Name));
                    // "DataClasses." is a relative name; it resolves because the provider's
                    // namespace contains the DataClasses sub-namespace.
                    var dcCreate = new CodeObjectCreateExpression() {
                        CreateType = new CodeTypeReference("DataClasses." + dc.DataClass.Name)
                    };
                    // The provider itself is passed as the context argument, followed by the
                    // master object.
                    dcCreate.Parameters.Add(new CodeThisReferenceExpression());
                    dcCreate.Parameters.Add(new CodeArgumentReferenceExpression("masterObject"));
                    // Example: for Order(ProviderContext, object, System.Int32 Id, System.String
                    // Name) this emits (System.Int32)properties[0] and
                    // (System.String)properties[1]. Each cast uses the declared parameter type,
                    // including T? where the constructor took a nullable value.
                    for (int j = 2; j < dc.ConstructorParameters.Count; ++j) { // skip context, master provider
                        dcCreate.Parameters.Add(new CodeCastExpression(dc.ConstructorParameters[j].Type,
                            new CodeArrayIndexerExpression(
                                new CodeArgumentReferenceExpression("properties"),
                                new CodePrimitiveExpression(j - 2))));
                    }
                    cdoTest.TrueStatements.Add(new CodeMethodReturnStatement(dcCreate));
                }
                // The last condition's else branch throws, so an unknown className ends in
                // ArgumentException("className unknown: " + className).
                cdoTest.FalseStatements.Add(
                    new CodeThrowExceptionStatement(
                        new CodeObjectCreateExpression(typeof(ArgumentException), new CodeBinaryOperatorExpression(
                            new CodePrimitiveExpression("className unknown: "),
                            CodeBinaryOperatorType.Add,
                            new CodeArgumentReferenceExpression("className")))));
                provider.Members.Add(createDataObject);

                // No return type is set, so the method is generated as void; it attaches an
                // already created object to its master.
                var addDataObject = new CodeMemberMethod() {
                    Name = "AddDataObject",
                    Attributes = MemberAttributes.Family | MemberAttributes.Override,
                };
                addDataObject.Parameters.Add(new CodeParameterDeclarationExpression(typeof(string), "className"));
                addDataObject.Parameters.Add(new CodeParameterDeclarationExpression(typeof(object), "masterObject"));
                addDataObject.Parameters.Add(new CodeParameterDeclarationExpression(typeof(object), "dataObject"));
                // Same chain-building pattern as CreateDataObject, over the same classes in the
                // same order.
                cdoTest = new CodeConditionStatement();
                addDataObject.Statements.Add(cdoTest);
                foreach (var dc in dataClassInfos) {
                    if (cdoTest.TrueStatements.Count > 0) {
                        var newTest = new CodeConditionStatement();
                        cdoTest.FalseStatements.Add(newTest);
                        cdoTest = newTest;
                    }
                    cdoTest.Condition = new CodeBinaryOperatorExpression(
                            new CodeArgumentReferenceExpression("className"),
                            CodeBinaryOperatorType.IdentityEquality,
                            new CodePrimitiveExpression(dc.DataClass.Name));
                    var castDC = new CodeCastExpression(new CodeTypeReference("DataClasses." + dc.DataClass.Name), new CodeArgumentReferenceExpression("dataObject"));
                    // Top-level classes have no master data class, so their master object is cast
                    // to Data; nested ones cast to their parent class. The class's own name then
                    // selects the property that was declared for it on that master.
                    var vr = new CodePropertyReferenceExpression(new CodeCastExpression(
                        dc.MasterDataClass != null ? "DataClasses." + dc.MasterDataClass.Name : "Data",
                        new CodeArgumentReferenceExpression("masterObject")), dc.DataClass.Name);
                    // Item0 multiplicity assigns the single reference; any other value calls Add
                    // on the property, as on a list.
                    if (dc.DataClass.Multiplicity == tMultiplicity.Item0) {
                        cdoTest.TrueStatements.Add(new CodeAssignStatement(vr, castDC));
                    }
                    else {
                        cdoTest.TrueStatements.Add(new CodeMethodInvokeExpression(
                            vr, "Add",
                            castDC));
                    }
                }
                cdoTest.FalseStatements.Add(
                    new CodeThrowExceptionStatement(
                        new CodeObjectCreateExpression(typeof(ArgumentException), new CodeBinaryOperatorExpression(
                            new CodePrimitiveExpression("className unknown: "),
                            CodeBinaryOperatorType.Add,
                            new CodeArgumentReferenceExpression("className")))));
                provider.Members.Add(addDataObject);
            }
        }

        /// <summary>
        /// Generates the code for assembly, writes it and the XML configurations into targetFolder,
        /// and compiles them into targetFolder/AssemblyName. Compiler errors are reported inside
        /// the returned CompilerResults rather than thrown.
        /// </summary>
        public CompilerResults GenerateProviderAssembly(Project project, ProjectConfigDataProviderAssembly assembly, string targetFolder) {
            CodeCompileUnit code;
            Dictionary<string, XElement> exnResourceNameAndConfig;

            var projConfig = project.ProjectConfig;

            GenerateProviderCodes(project, assembly, out code, out exnResourceNameAndConfig);

            var sourceFilePaths = new List<string>();
            var tempFilesPaths = new List<string>();
            try {
                // Write source code to files; this is not strictly necessary, but required if you
                // want to access the code later on.
                foreach (CodeNamespace ns in code.Namespaces) {
                    // The file name comes from the UserData entry set in GenerateProviderCodes,
                    // for example "Provider1.cs".
                    var path = Path.Combine(targetFolder, (string)ns.UserData[USERDATA_FILENAME]);
                    // Recorded before the file is opened, so the finally block removes it even if
                    // writing fails part way.
                    sourceFilePaths.Add(path);
                    using (var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
                    using (var wrtr = new StreamWriter(fileStream)) {
                        cSharp.GenerateCodeFromNamespace(ns, wrtr, codeGeneratorOptions);
                    }
                }
                foreach (var c in exnResourceNameAndConfig) {
                    var path = Path.Combine(targetFolder, c.Key);
                    tempFilesPaths.Add(path);
                    // Each configuration file is named after its resource key, for example
                    // "BrabeDor.Provider1.xml", and that file name becomes the embedded resource
                    // name the provider constructor opens.
                    c.Value.Save(path);
                }

                // Library output, warning level 3, no debug information and optimization turned on
                // through the /optimize compiler switch.
                var compilerParameters = new CompilerParameters() {
                    GenerateExecutable = false,
                    GenerateInMemory = true,
                    IncludeDebugInformation = false,
                    WarningLevel = 3,
                    CompilerOptions = "/optimize",
                };
                compilerParameters.EmbeddedResources.AddRange(tempFilesPaths.ToArray());
                compilerParameters.OutputAssembly = Path.Combine(targetFolder, assembly.AssemblyName);
                // The defaults include System.Data.dll, which is why SqlClient needs no extra
                // reference in the switch below.
                compilerParameters.ReferencedAssemblies.AddRange(defaultReferencedAssemblies);
                // add the referenced database client assembly
                var csType = projConfig.ConnectionStrings.Single(cs => cs.Name == assembly.ConnectionStringReferences[0].ConnectionStringName).Type;
                // The client assemblies are given by file name only, so the compiler must be able
                // to locate them from its search paths.
                switch (csType) {
                case tConnectionStringType.Devart:
                    compilerParameters.ReferencedAssemblies.Add("Devart.Data.dll");
                    compilerParameters.ReferencedAssemblies.Add("Devart.Data.Oracle.dll");
                    break;
                case tConnectionStringType.Firebird:
                    compilerParameters.ReferencedAssemblies.Add("FirebirdSql.Data.FirebirdClient.dll");
                    break;
                case tConnectionStringType.MySQL:
                    compilerParameters.ReferencedAssemblies.Add("MySql.Data.dll");
                    break;
                }
                // Extra references declared for the assembly are added as given by their Include
                // values.
                foreach (var refAsm in assembly.AssemblyReferences) {
                    compilerParameters.ReferencedAssemblies.Add(refAsm.Include);
                }

                // Compiles the files just written rather than the in-memory CodeDOM, so the source
                // on disk is exactly what gets compiled.
                return cSharp.CompileAssemblyFromFile(compilerParameters, sourceFilePaths.ToArray());
            }
            finally {
                // remove temp files.
                foreach (var path in sourceFilePaths) {
                    // Runs whether compilation returned or threw, so no generated source or XML
                    // file remains in targetFolder afterwards; File.Delete does nothing for a path
                    // that does not exist.
                    File.Delete(path);
                }
                foreach (var path in tempFilesPaths) {
                    File.Delete(path);
                }
            }
        }
    }
}
