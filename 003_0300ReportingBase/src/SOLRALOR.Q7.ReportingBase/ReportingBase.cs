using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Collections;
using System.Globalization;
using Microsoft.Win32;
using SOLRALOR.Q7.Base;

namespace SOLRALOR.Q7.ReportingBase
  {
  #region DataClassInfos

  /// <summary>
  /// Caches, per data class type, the properties that lead to sub data objects: list properties and
  /// properties marked with SingletonDataObjectReferenceAttribute.
  /// </summary>
  public class DataClassInfos
    {
    public class SubDataClassInfo
      {
      internal SubDataClassInfo(PropertyInfo propertyInfo, bool isSingleton)
        {
        PropertyInfo = propertyInfo;
        IsSingleton = isSingleton;

        // For example, a property of type List<Order> gives Order, a singleton property gives its
        // own type, and a non-generic list such as ArrayList gives object.
        if (isSingleton)
          SubDataClassType = propertyInfo.PropertyType;
        else
          if (typeof(IList).IsAssignableFrom(propertyInfo.PropertyType) && propertyInfo.PropertyType.IsGenericType)
            SubDataClassType = propertyInfo.PropertyType.GetGenericArguments()[0];
          else
            SubDataClassType = typeof(object);
        }

      public PropertyInfo PropertyInfo
        {
        get;
        private set;
        }

      public bool IsSingleton
        {
        get;
        private set;
        }

      public Type SubDataClassType
        {
        get;
        private set;
        }

      /// <summary>
      /// A singleton value is wrapped so callers can treat both kinds as a list. For a list
      /// property this is null when the value is null or not an IList.
      /// </summary>
      public IList GetAsIList(object objInstance)
        {
        if (IsSingleton)
          return new SinglePropertyToIListWrapper(PropertyInfo, objInstance);
        else
          return PropertyInfo.GetValue(objInstance, null) as IList;
        }
      }

    DualList<Type, SubDataClassInfo[]> cache;

    public DataClassInfos()
      {
      cache = new DualList<Type,SubDataClassInfo[]>();
      }

    /// <summary>
    /// cacheId is the 1-based position of the entry in the cache, so 0 is never handed out. The
    /// entry is built on the first request for a type and reused afterwards.
    /// </summary>
    public SubDataClassInfo[] GetSubDataClassInfos(Type dataClassType, out int cacheId)
      {
      cacheId = cache.Keys.IndexOf(dataClassType);
      SubDataClassInfo[] arr;

      if (cacheId < 0)
        {
        // new entry
        PropertyInfo[] pis = dataClassType.GetProperties();
        List<SubDataClassInfo> lst = new List<SubDataClassInfo>();

        foreach (PropertyInfo pi in pis)
          if (pi.GetIndexParameters().Length == 0)
            {
            SubDataClassInfo sdci = null;
            // byte[] implements IList but is treated as a plain value, not as a list of sub
            // objects.
            if (typeof(IList).IsAssignableFrom(pi.PropertyType) && pi.PropertyType != typeof(byte[]))
              sdci = new SubDataClassInfo(pi, false);
            else
              {
              object[] instanceAttributes = pi.GetCustomAttributes(typeof(SingletonDataObjectReferenceAttribute), false);
              if (instanceAttributes != null && instanceAttributes.Length > 0)
                sdci = new SubDataClassInfo(pi, true);
              }

            if (sdci != null)
              lst.Add(sdci);
            }

        arr = lst.ToArray();
        cache.Add(dataClassType, arr);
        // This relies on Add appending, so that Count equals the 1-based id of the new entry.
        cacheId = cache.Count;
        }
      else
        {
        arr = cache.Values[cacheId];
        cacheId = cacheId + 1;   // cache is entered at 1
        }

      return arr;
      }

    public SubDataClassInfo[] GetSubDataClassInfos(int cacheId)
      {
      // Only ids from 1 to Count are valid; 0, negative and larger ids give null.
      if (cacheId > 0 && cacheId <= cache.Count)
        return cache.Values[cacheId - 1];
      else
        return null;
      }

    public SubDataClassInfo[] GetSubDataClassInfos(SubDataClassInfo sdci, out int cacheId)
      {
      return GetSubDataClassInfos(sdci.SubDataClassType, out cacheId);
      }

    public void Reset()
      {
      // Ids handed out before the reset then point to nothing or to types added later.
      cache.Clear();
      }
    }

  #endregion

  #region PrintableElements

  public class PrintableElements
    {
    [Flags]
    public enum ReportElementType
      {
      None = 0,
      Computed = 1,
      Variable = 2,
      WellKnown = 4,
      Rational = 8,
      /// <summary>
      /// All covers the four single flags. Report and Viewer are aliases of Computed and Variable
      /// and share their values.
      /// </summary>
      All = 0x0F,
      Report = Computed,
      Viewer = Variable
      }

    private Rijndael ri;

    private const string cprk = "CB2C4E728955B8B9521BC8FD41DA317B04C3E42E01D4B71DE1B638DE9B44F176EBB5FDA305B4715BBF35FD834CDA11A8BDBEB9A4D9E6A3223783CF17CA81795A08392B1B78A7C60100E828900F414981226E90FD3E551F6071FEE69EC416CE508077FB9DC5034941D599650988ED159DD57700F1E9E3CCEB5D0AE3383B494B945D53E249D6FDCD95859115187FC1C1E3BCF0E553C65D31C5EE1B201BEEFEF9C6DE7ACF7C47990ED6031400AECE7ACE99045D3AE17801DBCF4F35853256C9BBE253A756199C37395E6D24130CC19E90C9EE5E35562FDBE405EFF3C33D949FC245E829E2EFE601A7026FEAA370CD58DE92A9CF13F9DE8A96FDE72F6CAA0EF5B36543F995F580324F4825873A9A8DA82BAD5277CA711B80D8337FDD48B87796747B889783CC1B3483F566AB38DCB6589435A4C7D49786DA8E24B803B55A15B1DDB7F3A0E8AF8AC99BCB67443CFEA5503156916B7170BE8974B675B54BD356BD03A056D5EAD59F9FB20CA9A451EB554E89DBEB361BEC5BD4499EB3BAF8C1B61DCE88B107FB9636A551F2D8FAEA0045291B871AFD60256EBA7A5B3F72829C4B492E0DD519AF6B730825D9C411E87E65F08D092A645A1D314A7816B1D8F08747620AEB09B35677CC1B6ED135658EDBF2638417D09A64C3F8AD731583AC4D701BB624D5C0B96AAB2230408597E5050CA784EA872219A9649B8CDCEE1F01CD23FB5C65D0D62AA77733C261DB5941C2A753F844A3336C518BA8295A2946337C576CAF424B1111978E46DBAB887639981F64CDC67E814C6B0331ABD2362D20D443EEFB0EA1A95C0AEF4885CF111A40C02CE105F5351B26833A11E788228FC83CE74037C716DBFAEF2BC79424C598F39B7101F4F6F5B144C58B7AD13523DAA453F36F3846DC2D69A389C71287347E55BFDB70AA145D38A911592BEAC0F8A117CA9580CCAE185BC653EC5FE65C4F725DC0A7D72D756250ED8F588A266175D9A6734B752DD8D2D1DD18F20F09AB5749100CBC73E3CF18EBA058A0947D88E2025FC91A12DF9FDC113D4380F19D1426407A084BAF00A190304F91B0F7D49C3488EF5F8C01F8F2FFB1CFF0DD16C279CD3C27B516DFCF2656DBFB364C6E864664E1EAA25F69F98172D031964BF48BEF08BBCDDD25C7760534A1A7A6CDF354A7D95FA680FC4DFE105BFE04C13B367EF47E91FF13D6A981EB842AA8FE93BE37A4A7D29F132F30DB1FA24FED098FF898207A3EBBF8058BD4FCE0BD8CFAE37E34778346D1BCFA63B980D872D36649B0B242E53A4F1A3317B3DD11DBF46E5615AB5BDADB78EA0A4B990E94";
    private const string spuk = "CB2C4E728955B8B9521BC8FD41DA317B146CFB16A1595385E31C7638423D8AC19E7BAC5424EB5C44EE035100188C962578841A06E73CE4E7EA90B3264CC600A8152D9586264CF3571862849C54C131ACFBB5A3EED69829379060184F92599782A58802A3A01F61FC27CB90ABFDB25C0563524DB8547F778A9AAD2ACEBB3688D00B8EDB4D4321BA46BD1D26EBF932E774612D1FFB260EB9EF9AA030481F9983DC4527AC4449DCE126C405AAFAB9ABEA2B0D253654E71A3C3A96461462E265529CFB4926140A23E1681AED9F47838673A612D79361FA4F613F066D3EA0B3BB3DD4DC9F5DE46FA36197588CD52F1EBAED233BE39E8EB4E211C3B439DF5BEAD4492C";

    #region Windows API access

    [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
    private static extern bool GetVolumeInformation(
        string Volume,
        StringBuilder VolumeName,
        uint VolumeNameSize,
        out uint SerialNumber,
        out uint SerialNumberLength,
        out uint flags,
        StringBuilder fs,
        uint fs_size
    );

    #endregion

    public PrintableElements()
      {
      // Key and IV derive from the full type name and the constructor's method name. Renaming or
      // moving this class changes them, and then every hex constant passed to GetLanguage fails to
      // decrypt.
      PasswordDeriveBytes pdb = new PasswordDeriveBytes(GetType().FullName, Encoding.UTF8.GetBytes(MethodInfo.GetCurrentMethod().Name));

      ri = Rijndael.Create();
      // Key and IV come from the same byte stream, so taking the IV first would change both.
      ri.Key = pdb.GetBytes(32);
      ri.IV = pdb.GetBytes(16);
      }

    private uint? GetPrinterNumber()
      {
      uint v1, v2, v3;
      StringBuilder sb1 = new StringBuilder(256);
      StringBuilder sb2 = new StringBuilder(256);

      // This uses the alphabetically first drive from C on. "C:\" compares greater than "C", so C:
      // itself qualifies, while A: and B: do not. The result is the volume serial number.
      if (GetVolumeInformation(Environment.GetLogicalDrives().OrderBy(vol => vol).Where(vol => vol.ToUpper().CompareTo("C") > 0).FirstOrDefault(),
        sb1, (uint)(sb1.Capacity - 1), out v1, out v2, out v3, sb2, (uint)(sb2.Capacity - 1)))
        return v1;
      else
        return null;
      }

    /// <summary>
    /// Returns -1 on any mismatch or exception, -2 when the expiry date has passed, 0 when there is
    /// no date check, or else the days left including today. After decryption the layout is: header
    /// at 0-3, device number at 12, version at 16, ois at 20, flags at 24, bra at 28, device-test
    /// flag at 29, date-test flag at 30, ticks at 31-38, s1 at 39-68 and s2 at 69-98. A shorter
    /// result throws and so gives -1.
    /// </summary>
    private int TestPrinterDevice(string deviceName, ReportElementType ret, out string s1, out string s2, out bool bra)
      {
      s1 = s2 = null;
      bra = false;

      try
        {
        int n;
        byte[] blk = new byte[128];

        using (FileStream fs = new FileStream(deviceName, FileMode.Open, FileAccess.Read, FileShare.Read, blk.Length))
          {
          // A file shorter than 128 bytes is rejected.
          if (fs.Read(blk, 0, blk.Length) != blk.Length)
            return -1;
          }

        RSACryptoServiceProvider rs = new RSACryptoServiceProvider();
        try
          {
          rs.FromXmlString(GetLanguage(cprk));
          blk = rs.Decrypt(blk, false);
          }
        finally
          {
          // This keeps the imported key out of the machine's key container.
          rs.PersistKeyInCsp = false;
          rs.Dispose();
          }

        if (blk[0] != (byte)'Q' || blk[1] != (byte)'7' || blk[2] != (byte)'a' || blk[3] != (byte)'1')
          return -1;

        n = 12;
        uint printerDevice = BitConverter.ToUInt32(blk, n); n += 4;
        int vers = BitConverter.ToInt32(blk, n); n += 4;
        int ois = BitConverter.ToInt32(blk, n); n += 4;

        if (vers != 7)
          return -1;

        ReportElementType rerf = (ReportElementType)BitConverter.ToInt32(blk, n);

        // Each requested flag must be present in the file. Rational only needs any one of the
        // four.
        if (ret.HasFlag(ReportElementType.Computed) && !rerf.HasFlag(ReportElementType.Computed))
          return -1;
        if (ret.HasFlag(ReportElementType.Variable) && !rerf.HasFlag(ReportElementType.Variable))
          return -1;
        if (ret.HasFlag(ReportElementType.WellKnown) && !rerf.HasFlag(ReportElementType.WellKnown))
          return -1;
        if (ret.HasFlag(ReportElementType.Rational) && (rerf & ReportElementType.All) == 0)
          return -1;

        n += 4;
        bra = BitConverter.ToBoolean(blk, n); n++;

        bool testDevice = BitConverter.ToBoolean(blk, n); n++;
        if (testDevice)
          {
          uint? pd = GetPrinterNumber();

          if (!pd.HasValue || pd.Value != printerDevice)
            return -1;
          }

        bool testDate = BitConverter.ToBoolean(blk, n); n++;
        int seckt;

        if (testDate)
          {
          DateTime expDate = new DateTime(BitConverter.ToInt64(blk, n)).Date;
          DateTime noDate = DateTime.Today;

          if (expDate < noDate)
            return -2;

          // For example, an expiry of today gives 1 and tomorrow gives 2. Only the date part is
          // compared.
          seckt = (expDate - noDate).Days + 1;
          }
        else
          seckt = 0;

        n += 8;
        Encoding enc = Encoding.GetEncoding("iso-8859-15");
        // ISO-8859-15 maps one byte to one char, so each 30-byte field yields up to 30 chars once
        // the NUL padding is trimmed.
        s1 = enc.GetString(blk, n, 30).Trim('\0'); n += 30;
        s2 = enc.GetString(blk, n, 30).Trim('\0');

        return seckt;
        }
      catch
        {
        return -1;
        }
      }

    /// <summary>
    /// Returns the days left, 0 for no date limit, -1 when nothing is found and -2 when expired.
    /// Exceptions other than CryptographicException, such as the ArgumentException for an invalid
    /// ret, reach the caller.
    /// </summary>
    public int GetElementCount(ReportElementType ret, bool simple, out string s1, out string s2, out bool bra)
      {
      try
        {
        return GetElementCountCore(ret, simple, out s1, out s2, out bra);
        }
      catch (CryptographicException)   // constants that do not decrypt: no licence
        {
        s1 = s2 = null;
        bra = false;
        return -1;
        }
      }

    private int GetElementCountCore(ReportElementType ret, bool simple, out string s1, out string s2, out bool bra)
      {
#pragma warning disable 0219
      const string v1 = "FA7268F7057C5ECB4C375F4E422E4E4A", v2 = "6C274D9B84A67409D42F33EF3D2836DE", v3 = "78068AE8210921088D5D29CA11B114A20819A2C0F9BFDA31806F3F9725E3117B", rk = "F366E0B737372F5E9BD1733BF2024C0F", sk = "17F3B3D32E409E79E833C21E8BA95FE2", pk = "21A55887459028008BD7046FF8AED827391478D8BC1773496FCB3A5FB7DC29E579A367E29E2575E6FE91D7FA756A57E8", emt = "667BD7507C6CF869C31415192CA0864961DDFCBE940156F9F8E0B289B61792D3";
#pragma warning restore 0219

      if (!simple)
        {
        // Only single flags are accepted; combined values throw. Rational tries all three files,
        // the others try one each.
        if (ret != ReportElementType.Computed && ret != ReportElementType.Variable && ret != ReportElementType.Rational && ret != ReportElementType.WellKnown)
          throw new ArgumentException("ret invalid");

        List<string> printerDevices = new List<string>();

        if (ret == ReportElementType.Computed || ret == ReportElementType.Rational)
          printerDevices.Add(v1);
        if (ret == ReportElementType.Variable || ret == ReportElementType.Rational)
          printerDevices.Add(v2);
        if (ret == ReportElementType.WellKnown || ret == ReportElementType.Rational)
          printerDevices.Add(v3);

        string exeDir = Path.GetDirectoryName(Assembly.GetAssembly(GetType()).Location);

        foreach (string pd in printerDevices)
          {
          int kt = TestPrinterDevice(Path.Combine(exeDir, GetLanguage(pd)), ret, out s1, out s2, out bra);

          // The first file giving 0 or more wins. A -2 from one file does not stop the search, and
          // when every file fails the registry check below decides.
          if (kt >= 0)
            return kt;
          }
        }

      // A failed file check may already have filled these.
      s1 = s2 = null;
      bra = false;

      DateTime? fd = null;

      for (int x = 1; x <= 2; x++)  // first HKEY_CLASSES_ROOT, than maybe HKEY_CLASSES_ROOT\\WOW6432Node
        {
        string rootKey = GetLanguage(rk);

        if (x == 2)
          {
          // The second view is read only in a 64-bit process and only when the first view gave no
          // date.
          if (fd.HasValue || !Environment.Is64BitProcess)
            break;

          rootKey = GetLanguage(sk) + rootKey;
          }

        using (RegistryKey rkey = Registry.ClassesRoot.OpenSubKey(rootKey, false))
          {
          if (rkey == null)
            continue;

          byte[] nmb = new Guid(GetLanguage(pk)).ToByteArray();
          string savePuk = GetLanguage(emt);

          foreach (string sk2 in rkey.GetSubKeyNames().Where(s4 => s4.StartsWith(savePuk)))
            {
            byte[] lt = new Guid(sk2).ToByteArray();

            if (lt.Length >= 16)
              {
              // The XOR with the decoded GUID gives year = lt[12] * 256 + lt[13], month lt[14] and
              // day lt[15]. Impossible dates are skipped.
              for (int rt = 0; rt < lt.Length; rt++)
                lt[rt] ^= nmb[rt];

              DateTime ssd;

              try
                {
                ssd = new DateTime(lt[12] * 256 + lt[13], lt[14], lt[15]);
                }
              catch
                {
                continue;
                }

              // The earliest date across both views is kept.
              if (!fd.HasValue || fd.Value > ssd)
                fd = ssd;
              }
            }
          }
        }

      if (fd.HasValue)
        {
        // For example, a date of today gives tg 1 and returns 30, and 29 days ago gives tg 30 and
        // returns 1. A later day, or a date in the future (tg 0 or less), gives -2.
        int tg = (DateTime.Today - fd.Value).Days + 1;

        if (tg > 0 && tg <= 30)
          return 30 - tg + 1;
        else
          return -2;
        }

      return -1;
      }

    /// <summary>
    /// Throws when no volume serial is available. The plain block is 44 bytes: header 4, UTC time
    /// 8, serial 4, major 4, minor 4, flags 4, machine name 15 and wt 1.
    /// </summary>
    public string GetTextElement(ReportElementType ret, bool wt)
      {
      uint? id = GetPrinterNumber();

      if (!id.HasValue)
        throw new ApplicationException(GetLanguage("4EBA732F78705D334AC5B0B49A88E6CC273975FDBA7B06E7F8C0BF62184782A5C3F27CB7AF8F69921BCCFBA2E979C0FF"));

      Version ver = Assembly.GetExecutingAssembly().GetName().Version;

      byte[] blk;

      using (MemoryStream ms = new MemoryStream())
        {
        ms.WriteByte((byte)'Q');
        ms.WriteByte((byte)'7');
        ms.WriteByte((byte)'r');
        ms.WriteByte((byte)'1');

        ms.Write(BitConverter.GetBytes(DateTime.UtcNow.ToBinary()), 0, 8);
        ms.Write(BitConverter.GetBytes(id.Value), 0, 4);
        ms.Write(BitConverter.GetBytes(ver.Major), 0, 4);
        ms.Write(BitConverter.GetBytes(ver.Minor), 0, 4);
        ms.Write(BitConverter.GetBytes((int)ret), 0, 4);

        string cpn = Environment.MachineName;

        // Truncate, then pad with NUL, so the field is always exactly 15 bytes.
        if (cpn.Length > 15)
          cpn = cpn.Substring(0, 15);

        ms.Write(Encoding.GetEncoding("iso-8859-15").GetBytes(cpn.PadRight(15, '\0')), 0, 15);
        ms.WriteByte(wt ? (byte)1 : (byte)0);

        ms.Seek(0, SeekOrigin.Begin);
        blk = new byte[ms.Length];
        ms.Read(blk, 0, (int)ms.Length);
        }

      using (RSACryptoServiceProvider rs = new RSACryptoServiceProvider())
        {
        try
          {
          rs.FromXmlString(GetLanguage(spuk));
          blk = rs.Encrypt(blk, false);
          }
        finally
          {
          rs.PersistKeyInCsp = false;
          }
        }

      StringBuilder sb = new StringBuilder(BitConverter.ToString(blk, 0, blk.Length));

      // ToString gives "AA-BB-CC" with dashes at 2, 5, 8 and so on. Removing them from the end
      // keeps the earlier positions valid; for 3 bytes the length is 8, so b runs 5 then 2.
      for (int b = sb.Length - 3; b >= 2; b -= 3)
        sb.Remove(b, 1);      // remove all '-'

      string txt = sb.ToString();
      string sum = null;

      // Each line holds 40 hex chars, that is 20 bytes; the last line may be shorter.
      for (int x = 0; x < txt.Length; x += 40)
        sum += txt.Substring(x, Math.Min(40, txt.Length - x)) + "\r\n";

      return GetLanguage("040BFB0AA316572102F605FD75109F1671B39FA8D04101F1A98B7C2C52EC283DC6BC4931905B989500AB85A23E9B249C") + "\r\n" +
        GetLanguage("ED3BDFD57BCAF666C83DCD7C71CEAE64C1BECF3C570DD40B6981CD1761F661E50B85972A4C0B6EC153C174A2330AF9CB") + "\r\n" +
        sum +
        GetLanguage("CE1579DFFE960A80CF75F9C1F6C41283020BD9786481B089483F5A2BEB3DF4A26898335D3104E260A65F05119AE19209") + "\r\n";
      }

    #region obfuscation

    /// <summary>
    /// Converts hex pairs to bytes, decrypts them with ri and reads the result as UTF-8. An odd
    /// trailing char is ignored. Wrong input throws CryptographicException.
    /// </summary>
    public string GetLanguage(string languageName)
      {
      byte[] arr = new byte[languageName.Length / 2];

      for (int x = 0; x < arr.Length; x++)
        arr[x] = byte.Parse(languageName.Substring(x * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);

      using (MemoryStream ms = new MemoryStream())
        {
        using (CryptoStream cs = new CryptoStream(ms, ri.CreateDecryptor(), CryptoStreamMode.Write))
          {
          cs.Write(arr, 0, arr.Length);
          // Close writes the final block. ToArray still works on the MemoryStream after this
          // closes it.
          cs.Close();
          }

        arr = ms.ToArray();
        }

      return Encoding.UTF8.GetString(arr);
      }
    #endregion
    }

  #endregion
  }
