/*
 * Loads a project from a zip archive or from an unpacked config file, checks its XML config
 * against an embedded schema and extra rules, and gives access to data-provider assemblies and
 * report files. For an archive, the file stays open while the config is read into memory and the
 * data-provider and report folders are extracted into a per-project temp directory with a marker
 * file. Dispose closes the archive and deletes that directory only if the marker is still present.
 * Each data provider gets an AssemblyInformation that finds its folder, loads the assembly and
 * indexes provider types by GUID id for CreateProviderBaseInstance. Writing the config serializes,
 * validates, then strips attributes equal to their schema defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Reflection;
using System.Security;
using System.Globalization;

using Ionic.Zip;
using SOLRALOR.Q7.Base;

namespace SOLRALOR.Q7 {
  /// <summary>
  /// Wrapper of ProjectConfig + collateral files
  /// </summary>
  public class Project : IDisposable {
    /// <summary>
    /// FromArchive and FromArchiveReadOnly take the same zip path and differ only in the FileAccess
    /// used to hold the archive open; FromUnpackedProject reads a loose config file instead.
    /// </summary>
    public enum LoadMode {
      FromArchive,
      FromArchiveReadOnly,
      FromUnpackedProject
    }

    public enum State {
      LoadedNoChanges,
      LoadedPendingChanges,
      LoadedWithErrors
    }

    /// <summary>
    /// Tracks one data-provider assembly of the config: where its folder is, whether it loaded, and
    /// which ProviderBase types it offers by id.
    /// </summary>
    public class AssemblyInformation {
      public AssemblyInformation(ProjectConfigDataProviderAssembly projectConfigDataProviderAssembly, string projectBaseDirectory, string dataProvidersSubfolderName, bool allowGenerations) {
        this.projectConfigDataProviderAssembly = projectConfigDataProviderAssembly;
        this.projectBaseDirectory = projectBaseDirectory;
        this.dataProvidersSubfolderName = dataProvidersSubfolderName;
        // Only instances built with generations take a number, so AssemblyDirectory gets a suffix;
        // without generations the number stays 0 and NextGeneration refuses to run.
        if (allowGenerations)
          currentFolderGeneration = nextFolderGeneration++;
      }

      public Assembly AssemblyLoaded { get; private set; }
      public bool IsLoaded => AssemblyLoaded != null;
      public string LoadMessage { get; private set; }

      public string RelativeAssemblyDirectoryBase => Path.Combine(dataProvidersSubfolderName, InternalName);

      /// <summary>
      /// Combines base, subfolder and InternalName, then appends the generation; for example
      /// InternalName "Foo" with generation 3 gives "&lt;base&gt;\DataProviders\Foo.3".
      /// </summary>
      public string AssemblyDirectory {
        get {
          var res = Path.Combine(projectBaseDirectory, dataProvidersSubfolderName, InternalName);
          if (currentFolderGeneration > 0)
            res += "." + currentFolderGeneration;
          return EnsurePathInsideDirectory(Path.Combine(projectBaseDirectory, dataProvidersSubfolderName), res);
        }
      }

      /// <summary>
      /// Resolves both paths to full form and requires path to lie under baseDirectory; the
      /// appended separator stops "...\DataProvidersX" from passing as inside "...\DataProviders",
      /// and an InternalName such as "..\x" resolves outside and throws.
      /// </summary>
      private static string EnsurePathInsideDirectory(string baseDirectory, string path) {
        var fullBase = Path.GetFullPath(baseDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        var fullPath = Path.GetFullPath(path);
        if (!fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase))
          throw new ApplicationException("The path " + path + " is not located inside the directory " + baseDirectory);
        // Returns the path as passed in, not the resolved full path.
        return path;
      }

      public void EnsureAssemblyDirectoryExists() => Directory.CreateDirectory(AssemblyDirectory);

      public string AssemblyPath {
        get {
          var directory = AssemblyDirectory;
          return EnsurePathInsideDirectory(directory, Path.Combine(directory, projectConfigDataProviderAssembly.AssemblyName));
        }
      }

      /// <summary>
      /// Reports failure through the return value and LoadMessage instead of throwing, so one bad
      /// assembly does not abort project loading; any exception from reading, loading or type
      /// scanning lands here.
      /// </summary>
      public bool TryLoad() {
        LoadMessage = null;
        try {
          // Loading from a byte array means the loaded assembly does not keep the file on disk
          // open.
          SetAssembly(Assembly.Load(File.ReadAllBytes(AssemblyPath)));
        } catch (Exception ex) {
          AssemblyLoaded = null;
          providerBaseSubTypesById = null;
          LoadMessage = ex.Message;
          return false;
        }
        return true;
      }

      /// <summary>
      /// Rebuilds the id-to-type map from scratch, so a previous assembly's entries never survive a
      /// replacement.
      /// </summary>
      public void SetAssembly(Assembly assembly) {
        if (assembly == null) throw new ArgumentNullException(nameof(assembly));
        AssemblyLoaded = assembly;
        LoadMessage = null;
        providerBaseSubTypesById = new Dictionary<string, Type>();
        var allTypes = AssemblyLoaded.GetTypes();
        foreach (var ty in allTypes) {
          // Only concrete ProviderBase subclasses with exactly one ProviderInfoAttribute are
          // indexed; types with none or several are silently skipped.
          if (!ty.IsAbstract && ty.IsSubclassOf(typeof(ProviderBase))) {
            var att = ty.GetCustomAttributes(typeof(ProviderInfoAttribute), true);
            if (att.Length == 1) {
              ProviderInfoAttribute providerInfoAttribute = (ProviderInfoAttribute)att[0];
              // Keys use the uppercase braced GUID form, so lookups must pass ids in that same
              // form; two types with the same id make Add throw, which TryLoad turns into a failed
              // load.
              providerBaseSubTypesById.Add(GuidToString4Xml(providerInfoAttribute.Id), ty);
            }
          }
        }
      }

      public string InternalName => projectConfigDataProviderAssembly.InternalName;

      /// <summary>
      /// Moves the assembly to a fresh folder number and clears the loaded state; the caller must
      /// put files into the new folder and call TryLoad again.
      /// </summary>
      public void NextGeneration() {
        if (currentFolderGeneration == 0)
          throw new InvalidOperationException("This AssemblyInformation instance was initialized without folder generation support.");
        AssemblyLoaded = null;
        providerBaseSubTypesById = null;
        LoadMessage = null;
        var oldGeneration = currentFolderGeneration;
        currentFolderGeneration = nextFolderGeneration++;
        try {
          EnsureAssemblyDirectoryExists();
        } catch {
          // Restores the old number when the folder cannot be created, so AssemblyDirectory keeps
          // pointing at an existing folder; the cleared assembly is not restored.
          currentFolderGeneration = oldGeneration;
          throw;
        }
      }

      /// <summary>
      /// Throws KeyNotFoundException for an unknown id and fails on the null map when no assembly
      /// is loaded.
      /// </summary>
      public Type GetProviderBaseSubTypeById(string id) => providerBaseSubTypesById[id];

      private ProjectConfigDataProviderAssembly projectConfigDataProviderAssembly;
      private string projectBaseDirectory;

      private string dataProvidersSubfolderName;
      private int currentFolderGeneration;
      /// <summary>
      /// Shared by every instance in the process and starting at 1, so generation numbers are never
      /// 0 and are not reused across projects.
      /// </summary>
      private static int nextFolderGeneration = 1;
      private Dictionary<string, Type> providerBaseSubTypesById;
    }

    protected Project(string baseTempDirectory) {
      ConfigXmlNamespace = "urn:CalmetroProj_V1";
      // Resolves to "SOLRALOR.Q7.ProjectConfig.xsd" inside this assembly's manifest resources.
      var schemaResourceName = typeof(Project).Namespace + ".ProjectConfig.xsd";
      schemaSet = new XmlSchemaSet();
      using (Stream schemaStream = typeof(Project).Assembly.GetManifestResourceStream(schemaResourceName)) {
        schemaSet.Add(ConfigXmlNamespace.NamespaceName, XmlReader.Create(schemaStream));
      }
      serializer = new XmlSerializer(typeof(ProjectConfig));

      if (string.IsNullOrWhiteSpace(baseTempDirectory)) {
        this.baseTempDirectory = Path.GetTempPath();
      } else {
        // Rejects relative paths and paths starting with a double backslash, so network shares are
        // refused.
        if (!Path.IsPathRooted(baseTempDirectory) || baseTempDirectory.StartsWith(@"\\")) {
          throw new ArgumentException("The baseTempDirectory must be a local, absolute path");
        }
        try {
          this.baseTempDirectory = baseTempDirectory;
          Directory.CreateDirectory(baseTempDirectory);
        } catch (Exception ex) {
          // Any failure to create the folder comes back as ArgumentException carrying the original
          // exception type name and message.
          throw new ArgumentException(string.Format("Exception {0} while trying to initialize the baseTempDirectory: {1}", ex.GetType().Name, ex.Message));
        }
      }

      assemblyInfo = new Dictionary<ProjectConfigDataProviderAssembly, AssemblyInformation>();
      messages = new MessageContainer();

      // Maps two-letter codes to localized language names taken from the message container.
      langAbbrevDic = new Dictionary<string, string> {
        { "af", messages.WordLang_af },
        { "sq", messages.WordLang_sq },
        { "ar", messages.WordLang_ar },
        { "eu", messages.WordLang_eu },
        { "bg", messages.WordLang_bg },
        { "be", messages.WordLang_be },
        { "ca", messages.WordLang_ca },
        { "zh", messages.WordLang_zh },
        { "hr", messages.WordLang_hr },
        { "cs", messages.WordLang_cs },
        { "da", messages.WordLang_da },
        { "nl", messages.WordLang_nl },
        { "en", messages.WordLang_en },
        { "et", messages.WordLang_et },
        { "fo", messages.WordLang_fo },
        { "fa", messages.WordLang_fa },
        { "fi", messages.WordLang_fi },
        { "fr", messages.WordLang_fr },
        { "gd", messages.WordLang_gd },
        { "de", messages.WordLang_de },
        { "el", messages.WordLang_el },
        { "he", messages.WordLang_he },
        { "hi", messages.WordLang_hi },
        { "hu", messages.WordLang_hu },
        { "is", messages.WordLang_is },
        { "id", messages.WordLang_id },
        { "it", messages.WordLang_it },
        { "ja", messages.WordLang_ja },
        { "ko", messages.WordLang_ko },
        { "lv", messages.WordLang_lv },
        { "lt", messages.WordLang_lt },
        { "mk", messages.WordLang_mk },
        { "ms", messages.WordLang_ms },
        { "mt", messages.WordLang_mt },
        { "no", messages.WordLang_no },
        { "pl", messages.WordLang_pl },
        { "pt", messages.WordLang_pt },
        { "rm", messages.WordLang_rm },
        { "ro", messages.WordLang_ro },
        { "ru", messages.WordLang_ru },
        { "sz", messages.WordLang_sz },
        { "sr", messages.WordLang_sr },
        { "sk", messages.WordLang_sk },
        { "sl", messages.WordLang_sl },
        { "sb", messages.WordLang_sb },
        { "es", messages.WordLang_es },
        { "sx", messages.WordLang_sx },
        { "sv", messages.WordLang_sv },
        { "th", messages.WordLang_th },
        { "ts", messages.WordLang_ts },
        { "tn", messages.WordLang_tn },
        { "tr", messages.WordLang_tr },
        { "uk", messages.WordLang_uk },
        { "ur", messages.WordLang_ur },
        { "ve", messages.WordLang_ve },
        { "vi", messages.WordLang_vi },
        { "xh", messages.WordLang_xh },
        { "zu", messages.WordLang_zu },
        { "ji", messages.WordLang_ji },
      };

      // Builds the reverse map from name to code; Add throws if two codes share the same name.
      langWordDic = new Dictionary<string, string>(langAbbrevDic.Count);
      foreach (var k in langAbbrevDic) langWordDic.Add(k.Value, k.Key);
    }

    public static Project LoadProject(string fromFile, string baseTempDirectory, LoadMode loadMode) {
      Project project = new Project(baseTempDirectory);
      if (loadMode != LoadMode.FromUnpackedProject)
        project.LoadProject(fromFile, loadMode == LoadMode.FromArchiveReadOnly);
      else
        project.LoadUnpackedProject(fromFile);
      return project;
    }

    /// <summary>
    /// Runs only when Dispose was never called, since Dispose suppresses finalization.
    /// </summary>
    ~Project() {
      if (!disposed) {
        Dispose(false);
      }
    }
    private bool disposed;

    private void ValidateDocument(XDocument doc) {
      // The handler throws on the first schema error or warning, so validation stops at the first
      // problem; passing true attaches schema info to nodes, which StripAttributesEqualToDefault
      // later reads.
      doc.Validate(schemaSet, (sender, e) => {
        throw new ApplicationException("Error on schema validation: " + e.Message, e.Exception);
      }, true);
      // Checks the root's default namespace twice: it must be in the schema set and must equal
      // ConfigXmlNamespace exactly.
      var schemaNamespaceName = doc.Root.GetDefaultNamespace();
      if (schemaNamespaceName == null || !schemaSet.Contains(schemaNamespaceName.NamespaceName)) {
        throw new ApplicationException("Unknown or no schema, cannot validate");
      }
      // make sure the schema specified in the document is the right one, otherwise strange schema errors
      // may occur and it would be difficult to determine why
      if (!ConfigXmlNamespace.NamespaceName.Equals(schemaNamespaceName.NamespaceName)) {
        throw new ApplicationException("The default namespace of the document does not match the expected namespace name " + ConfigXmlNamespace.NamespaceName);
      }
    }

    /// <summary>
    /// Checks rules the schema cannot express; the first applies to every assembly, while the other
    /// three apply only to BuiltIn assemblies.
    /// </summary>
    private void ValidateSettingsEx(ProjectConfig pconfig) {
      if (pconfig.DataProviders.Any(a => a.DataProvider.Any(pro => pro.Parameters != null && pro.Parameters.Items.Any(pa => pa.Proposals != null && pa.Proposals.AllowEnterOtherValue && pa.Proposals.AllowMultiSelect)))) {
        throw new ApplicationException("Not both AllowEnterOtherValue and AllowMultiSelect of a Proposals can be true");
      }
      if (pconfig.DataProviders.Any(a => a.AssemblyType == tDataProviderAssemblyType.BuiltIn && a.DataProvider.Any(pro => pro.Parameters != null && pro.Parameters.Items.OfType<tParameterString>().Any(ps => ps.Default != null && ps.Default.Length > ps.MaxInputLen)))) {
        throw new ApplicationException("Default for string parameter is too long");
      }
      if (pconfig.DataProviders.Any(a => a.AssemblyType == tDataProviderAssemblyType.BuiltIn && a.DataProvider.Any(pro => pro.DataClasses.Class.Any(cl => cl.Properties.OfType<tClassDataProperty>().Any(dprop => dprop.Nullable && dprop.PrimaryKey))))) {
        throw new ApplicationException("Not both Nullable and PrimaryKey of a DataProperty can be true");
      }
      // Names are lowercased with the invariant culture before grouping, so "Speed" and "speed" in
      // one provider count as duplicates.
      if (pconfig.DataProviders.Any(a => a.AssemblyType == tDataProviderAssemblyType.BuiltIn && a.DataProvider.Any(pro => pro.Parameters != null && pro.Parameters.Items.Select(pa => pa.Name.ToLowerInvariant()).GroupBy(n => n).Any(g => g.Count() > 1)))) {
        throw new ApplicationException("Parameter names must be (case-insensitively) unique");
      }
    }

    /// <summary>
    /// Recurses through the tree; a document node is not an XElement, so the root call skips the
    /// attribute step and only walks children.
    /// </summary>
    private void StripAttributesEqualToDefault(XContainer container) {
      XElement element = container as XElement;
      if (element != null) {
        // ToArray takes a snapshot so removing attributes does not disturb the enumeration.
        foreach (var att in element.Attributes().ToArray()) {
          if (!att.IsNamespaceDeclaration) {
            var si = att.GetSchemaInfo();
            if (si != null && si.SchemaAttribute != null) {
              // Exact ordinal string compare against the schema default: with default "false", the
              // value "false" is removed but "False" stays; attributes without schema info from
              // validation are never touched.
              if (att.Value.Equals(si.SchemaAttribute.DefaultValue)) {
                att.Remove();
              }
            }
          }
        }
      }
      foreach (var e in container.Elements()) {
        StripAttributesEqualToDefault(e);
      }
    }

    /// <summary>
    /// Reads the stream twice, once as XDocument for schema validation and once for
    /// deserialization, so the stream must be seekable; disposing the readers also closes
    /// inputStream.
    /// </summary>
    private ProjectConfig ReadProjectConfig(Stream inputStream) {
      using (var sr = new StreamReader(inputStream)) {
        XDocument doc = XDocument.Load(sr);
        ValidateDocument(doc);
        // Rewinds after XDocument.Load has consumed the stream so the serializer starts from the
        // first byte.
        inputStream.Seek(0, SeekOrigin.Begin);
        using (var sr2 = new StreamReader(inputStream)) {
          var projectConfig = (ProjectConfig)serializer.Deserialize(sr2);
          // Runs before ValidateSettingsEx, whose LINQ queries walk collections of the config.
          projectConfig.AvoidNullReferences();
          ValidateSettingsEx(projectConfig);
          return projectConfig;
        }
      }
    }

    /// <summary>
    /// Runs once, guarded by disposed, and releases both the held archive stream and the temp
    /// folder even when called from the finalizer.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      if (!disposed) {
        disposed = true;
        if (projectFileStream != null) {
          projectFileStream.Dispose();
          projectFileStream = null;
        }
        if (!string.IsNullOrEmpty(TempProjectDirectory)) {
          try {
            // The folder is removed only for archive loads and only while the marker file exists,
            // so deleting or renaming the marker keeps the folder; deletion errors are swallowed.
            if (!loadedFromUnpacked && File.Exists(Path.Combine(TempProjectDirectory, Q7MAY_DELETE_MAGIC))) {
              // only delete if may delete
              System.IO.Directory.Delete(TempProjectDirectory, true);
            }
          } catch { }
          TempProjectDirectory = null;
        }
        ProjectConfig = null; // not actually needed
      }
    }

    #region Access via projectFileStream
    //-----------------// Access via open fileStream

    protected FileStream projectFileStream;
    /// <summary>
    /// Name of the marker file that allows Dispose to delete the temp project directory.
    /// </summary>
    private const string Q7MAY_DELETE_MAGIC = "Calmetro7_may_delete_this_folder.txt";
    /// <summary>
    /// One-shot: a second call throws, so each project owns exactly one temp folder, named by a new
    /// GUID in 32-hex-digit form, with DataProviders and Reports subfolders.
    /// </summary>
    protected void CreateTempProjectDirectory() {
      if (TempProjectDirectory != null) throw new InvalidOperationException("Invalid call to CreateTempProjectDirectory()");
      TempProjectDirectory = Path.Combine(baseTempDirectory, GuidToString4FileName(Guid.NewGuid()));
      System.IO.Directory.CreateDirectory(TempProjectDirectory);
      System.IO.Directory.CreateDirectory(Path.Combine(TempProjectDirectory, SUBFOLDERNAME_DATAPROVIDERS));
      System.IO.Directory.CreateDirectory(Path.Combine(TempProjectDirectory, SUBFOLDERNAME_REPORTS));
    }

    protected const string CONFIG_FILE_NAME = "ProjectConfig.xml";
    private bool loadedFromUnpacked = false;

    /// <summary>
    /// Keeps the archive open for the project's lifetime with FileShare.Read, so other processes
    /// can read but not write it until Dispose.
    /// </summary>
    protected virtual void LoadProject(string fromFile, bool readOnly) {
      loadedFromUnpacked = false;
      projectFileStream = new FileStream(fromFile, FileMode.Open, readOnly ? FileAccess.Read : FileAccess.ReadWrite, FileShare.Read | FileShare.Inheritable);
      // inheritable as this project will be passed to a leased process
      try {
        // Wraps the same OS handle with ownsHandle false, so disposing this reader stream does not
        // close projectFileStream; both share the handle's file position, hence the Seek to 0.
        using (var projectFileStreamCopyButDoesNotOwnTheFileHandle = new FileStream(new Microsoft.Win32.SafeHandles.SafeFileHandle(projectFileStream.SafeFileHandle.DangerousGetHandle(), false), FileAccess.Read)) {
          projectFileStreamCopyButDoesNotOwnTheFileHandle.Seek(0, SeekOrigin.Begin);
          using (var zf = ZipFile.Read(projectFileStreamCopyButDoesNotOwnTheFileHandle)) {
            var e = zf[CONFIG_FILE_NAME];
            // A missing config entry aborts loading before any temp folder is created.
            if (e == null) throw new ApplicationException("Cannot find zip entry " + CONFIG_FILE_NAME);
            using (var memoryStream = new MemoryStream()) {
              e.Extract(memoryStream);
              memoryStream.Seek(0, SeekOrigin.Begin);
              ProjectConfig = ReadProjectConfig(memoryStream);
            }

            // Created only after the config has been read and validated.
            CreateTempProjectDirectory();
            using (StreamWriter sw = new StreamWriter(Path.Combine(TempProjectDirectory, Q7MAY_DELETE_MAGIC), false)) {
              sw.WriteLine("This folder and its content was created automatically to hold temporary subfolders and files for the Calmetro7 Reporting software");
              sw.WriteLine("Please note that unless this file is removed/deleted/renamed from this directory, this directory and all its content may get deleted automatically by Calmetro7.");
            }

            foreach (var dpa in ProjectConfig.DataProviders) {
              // Extracts only entries under DataProviders/<InternalName>;
              // ExtractExistingFileAction.Throw makes an already present file fail the load.
              zf.ExtractSelectedEntries("*", Path.Combine(SUBFOLDERNAME_DATAPROVIDERS, dpa.InternalName), TempProjectDirectory, ExtractExistingFileAction.Throw);
              var ainfo = new AssemblyInformation(dpa, TempProjectDirectory, SUBFOLDERNAME_DATAPROVIDERS, true);

              // avoid "Access to the path ... is denied" files for some reason the folder remains locked after closing the project during real time reporting,
              // moving the folder out of the way helps temporarily, at least until the save dialog is visible, till the AV is finished
              var dpfolder = Path.Combine(TempProjectDirectory, SUBFOLDERNAME_DATAPROVIDERS, dpa.InternalName);
              // The extracted folder is moved to the generation-suffixed name, e.g.
              // DataProviders\Foo to DataProviders\Foo.4; a provider with no archive entries still
              // gets an empty folder.
              if (Directory.Exists(dpfolder)) {
                Directory.Move(dpfolder, ainfo.AssemblyDirectory);
              } else {
                Directory.CreateDirectory(ainfo.AssemblyDirectory);
              }
              assemblyInfo.Add(dpa, ainfo);
              // Load failures are kept in LoadMessage; the project still loads and IsLoaded stays
              // false for that provider.
              ainfo.TryLoad();
            }
            zf.ExtractSelectedEntries("*", SUBFOLDERNAME_REPORTS, TempProjectDirectory, ExtractExistingFileAction.Throw);
          }
        }
      } catch {
        // Releases the archive handle on any failure and rethrows the original exception.
        projectFileStream.Dispose();
        projectFileStream = null;
        throw;
      }
    }

    /// <summary>
    /// Reads the config directly from disk; the file is opened ReadWrite, so write access is needed
    /// even though it is only read, and it is closed after reading.
    /// </summary>
    protected virtual void LoadUnpackedProject(string fromFile) {
      loadedFromUnpacked = true;
      using (var fs = new FileStream(fromFile, FileMode.Open, FileAccess.ReadWrite, FileShare.Read | FileShare.Inheritable)) {
        ProjectConfig = ReadProjectConfig(fs);
      }
      var projectFileDirectory = Path.GetDirectoryName(fromFile);

      // Provider folders are looked up next to the config file, without generation suffixes and
      // without a temp folder, so Dispose deletes nothing here.
      foreach (var dpa in ProjectConfig.DataProviders) {
        var ainfo = new AssemblyInformation(dpa, projectFileDirectory, SUBFOLDERNAME_DATAPROVIDERS, false);
        assemblyInfo.Add(dpa, ainfo);
        ainfo.TryLoad();
      }
    }

    /// <summary>
    /// Throws ObjectDisposedException after Dispose.
    /// </summary>
    protected void CheckUndisposed() {
      if (disposed) throw new ObjectDisposedException(typeof(Project).Name);
    }

    public void Dispose() {
      if (!disposed) {
        Dispose(true);
        GC.SuppressFinalize(this);
      }
    }
    #endregion

    public ProjectConfig ProjectConfig { get; protected set; }

    /// <summary>
    /// The report file name is the reference Id parsed as a GUID in 32-digit form, e.g.
    /// "{6F9619FF-8B86-D011-B42D-00C04FC964FF}" becomes "6f9619ff8b86d011b42d00c04fc964ff"; a
    /// malformed Id makes Guid.Parse throw, and without a temp folder the path falls under
    /// baseTempDirectory.
    /// </summary>
    public string GetPhysicalReportFilePath(tFileReference fileReference) => Path.Combine(TempProjectDirectory ?? baseTempDirectory, SUBFOLDERNAME_REPORTS, GuidToString4FileName(Guid.Parse(fileReference.Id)));

    /// <summary>
    /// Allocate data stream for reading/writing report data,
    /// when allowCreate=false and new stream is not allowed (file doesn't exist),
    /// this method returns null.
    /// </summary>
    /// <param name="fileReference"></param>
    /// <param name="allowCreate"></param>
    /// <returns></returns>
    public FileStream GetReportFileStream(tFileReference fileReference, bool allowCreate, bool readOnly) {
      // Creating implies writing, so the combination is rejected before the file system is
      // touched.
      if (allowCreate && readOnly) {
        throw new ArgumentException("allowCreate and readOnly cannot both be true");
      }
      string path = GetPhysicalReportFilePath(fileReference);
      if (!File.Exists(path)) {
        // The returned stream belongs to the caller, who must dispose it.
        return allowCreate ? new FileStream(path, FileMode.Create, FileAccess.ReadWrite) : null;
        // create a new empty file if allow to create
      }

      return new FileStream(path, FileMode.Open, readOnly ? FileAccess.Read : FileAccess.ReadWrite);
    }

    public string TempProjectDirectory { get; private set; }

    /// <summary>
    /// Settings rules run before serialization; schema validation runs on the result and adds the
    /// schema info that stripping needs, so defaults can only be stripped when validating.
    /// </summary>
    public XDocument ProjectConfigToXDocument(ProjectConfig projectConfig, bool withValidate, bool stripDefaultValuesAfterValidate) {
      if (withValidate) ValidateSettingsEx(projectConfig);
      using (var memoryStream = new MemoryStream()) {
        serializer.Serialize(memoryStream, projectConfig);
        memoryStream.Seek(0, SeekOrigin.Begin);
        XDocument doc = XDocument.Load(memoryStream);
        if (withValidate) {
          ValidateDocument(doc);
          if (stripDefaultValuesAfterValidate) {
            StripAttributesEqualToDefault(doc);
          }
        }
        return doc;
      }
    }

    /// <summary>
    /// Validation happens before Save, so an invalid config throws without writing anything to
    /// outputStream.
    /// </summary>
    public void WriteProjectConfig(ProjectConfig projectConfig, Stream outputStream) {
      // always validate
      ProjectConfigToXDocument(projectConfig, true, true).Save(outputStream);
    }

    public XNamespace ConfigXmlNamespace { get; private set; }
    public State CurrentState { get; private set; }

    /// <summary>
    /// Keyed by the config object itself; an assembly object not registered during loading throws
    /// KeyNotFoundException.
    /// </summary>
    public AssemblyInformation GetAssemblyInformation(ProjectConfigDataProviderAssembly projectConfigDataProviderAssembly) => assemblyInfo[projectConfigDataProviderAssembly];

    /// <summary>
    /// Flattens all report groups to find the report; duplicate report ids make SingleOrDefault
    /// throw, and dataProviderId is set even when no assembly contains that provider, in which case
    /// null is returned.
    /// </summary>
    public AssemblyInformation GetAssemblyInformationForReport(string reportId, out string dataProviderId) {
      AssemblyInformation ainfo = null;
      dataProviderId = null;
      if (ProjectConfig.DataProviders != null && ProjectConfig.Reports != null) {
        var rep = ProjectConfig.Reports.SelectMany(rg => rg.Items, (rg, r) => new { rg, r }).Where(a => a.r.Id.Equals(reportId)).Select(a => a.r).SingleOrDefault();
        if (rep != null) {
          dataProviderId = rep.DataProviderId;
          var dpa = ProjectConfig.DataProviders.Where(a => a.DataProvider.Any(dp => dp.Id.Equals(rep.DataProviderId))).SingleOrDefault();
          if (dpa != null) {
            ainfo = GetAssemblyInformation(dpa);
          }
        }
      }
      return ainfo;
    }

    /// <summary>
    /// Requires a loaded assembly and exactly one provider with the given id across all assemblies,
    /// else Single throws.
    /// </summary>
    public SOLRALOR.Q7.Base.ProviderBase CreateProviderBaseInstance(AssemblyInformation assemblyInformation, string dataProviderId, CultureInfo formatProvider) {
      if (assemblyInformation == null) throw new ArgumentNullException(nameof(assemblyInformation));
      if (!assemblyInformation.IsLoaded) throw new ApplicationException("Cannot create ProviderBase instance when assembly is not loaded");
      var assemblyAndProvider = ProjectConfig.DataProviders
        .SelectMany(p => p.DataProvider, (p, dp) => new { p, dp }) // we need both parent p and child dp
        .Where(a => a.dp.Id.Equals(dataProviderId))
        .Select(a => new { assembly = a.p, provider = a.dp })
        .Single();

      ProjectConfigConnectionString pccs_dummy;
      // Resolves connection strings in the order the assembly references them; the out value is
      // discarded.
      string[] connectionStrings = assemblyAndProvider.assembly.ConnectionStringReferences.Select(csr => ProjectConfig.GetConnectionStringValue(csr.ConnectionStringName, out pccs_dummy)).ToArray();
      // Looks up by the config's provider Id, so it is found only when that Id is written in the
      // uppercase braced form SetAssembly used as key.
      var ty = assemblyInformation.GetProviderBaseSubTypeById(assemblyAndProvider.provider.Id);
      var args = new object[] { connectionStrings, assemblyAndProvider.provider.GetExtraSettingsDictionary(), formatProvider, ProjectConfig.GetTwoLetterISOLanguageNames() };
      // The provider type needs a constructor taking these four arguments in this order.
      return (ProviderBase)Activator.CreateInstance(ty, args);
    }

    public Dictionary<string, string> LangAbbrevDic => langAbbrevDic;

    public Dictionary<string, string> LangWordDic => langWordDic;

    protected const string SUBFOLDERNAME_DATAPROVIDERS = "DataProviders";
    protected const string SUBFOLDERNAME_REPORTS = "Reports";

    private string baseTempDirectory;
    private MessageContainer messages;
    /// <summary>
    /// Filled during loading with one entry per data-provider assembly of the config.
    /// </summary>
    protected Dictionary<ProjectConfigDataProviderAssembly, AssemblyInformation> assemblyInfo;
    private XmlSchemaSet schemaSet;
    private XmlSerializer serializer;
    protected Dictionary<string, string> langAbbrevDic;
    protected Dictionary<string, string> langWordDic;

    /// <summary>
    /// Braced uppercase form, e.g. "{6F9619FF-8B86-D011-B42D-00C04FC964FF}"; SetAssembly uses it
    /// for provider type keys.
    /// </summary>
    public static string GuidToString4Xml(Guid g) => g.ToString("B", CultureInfo.InvariantCulture).ToUpper();
    /// <summary>
    /// Plain 32 lowercase hex digits with no braces or dashes, used for the temp folder and report
    /// file names.
    /// </summary>
    public static string GuidToString4FileName(Guid g) => g.ToString("N", CultureInfo.InvariantCulture);
  }
}
