/*
 * Checks a user's credentials and reads back the user's category. The constructor fills a
 * WebUserAuth packet with the user, a password scrambled with a random five-digit key, and that
 * key. It then copies the attributes into Parameters with the password masked. HoldResponse sets
 * UserCategory from a getResponse reply. The scrambling helpers map a–z to 1–26, A–Z to 27–52 and
 * 0–9 to 53–62, and back again.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Xml;

namespace ReportTool.Utilities.Http.Xml
{
  internal class UserAuthXml : AbstractHttpXml
  {
    public enum UserCategoryEnum
    {
      None,
      Maintenance,
      Initial,
      Administrator,
      PublicUser,
    }

    public UserCategoryEnum UserCategory { get; private set; }

    private UserAuthXml(string token)
      : base(token)
    {
      Servlet = ServletEnum.WebUserAuth;
      var doc = XmlDocument;
      doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
      var packet = doc.AppendChild(doc.CreateElement("Packet"));
      packet.AppendChild(doc.CreateElement("Command")).InnerText = "getRequest";
      var auth = packet.AppendChild(doc.CreateElement("DatabaseManager")).AppendChild(doc.CreateElement("WebUserAuth"));
      foreach (var attribute in new string[]{ "User", "Password", "PasswordKey", "UserCategory" })
      {
        auth.Attributes.Append(doc.CreateAttribute(attribute)).Value = "*";
      }
    }

    public UserAuthXml(string user, string password, string token)
      : this(token)
    {
      var auth = XmlDocument.SelectSingleNode("/Packet/DatabaseManager/WebUserAuth");
      // The key is drawn before scrambling because both the shift and the insertion point come
      // from its digits.
      int passwordKey = GetPasswordKey();
      auth.Attributes["User"].Value = user;
      auth.Attributes["Password"].Value = CryptPassword(password, passwordKey);
      // The key is padded to five digits, e.g. 341 is sent as 00341.
      auth.Attributes["PasswordKey"].Value = passwordKey.ToString("00000");
      foreach (XmlAttribute attribute in auth.Attributes)
      {
        // The password is logged as ******** while User and PasswordKey keep their values.
        // UserCategory stays "*".
        Parameters.Add(attribute.Name, attribute.Name == "Password" ? "********" : attribute.Value);
      }
    }

    protected override void HoldResponse(string responseText)
    {
      var doc = new XmlDocument();
      doc.LoadXml(responseText);

      var command = doc.SelectSingleNode("/Packet/Command");
      if (command == null || command.InnerText != "getResponse")
      {
        return;
      }

      var auth = doc.SelectSingleNode("/Packet/DatabaseManager/WebUserAuth");
      if (auth == null)
      {
        return;
      }

      foreach (XmlAttribute attribute in auth.Attributes)
      {
        UserCategoryEnum userCategory;
        if (attribute.Name == "UserCategory" &&
          Enum.TryParse(attribute.Value, out userCategory) == true)
        {
          this.UserCategory = userCategory;
        }
      }
    }

    public override string ToString()
    {
      var response = new List<string>();
      if (StatusCode == (int)HttpStatusCode.OK)
      {
        response.Add($"{nameof(UserCategory)}={UserCategory}");
      }
      return $"( {base.ToString()} ) -> ( {string.Join(", ", response.ToArray())} )";
    }

    /// <summary>
    /// Keeps all but the last digit of a random number below 100000 and sets the last digit to n %
    /// 4 + 1, so it is 1–4. For example, n = 12347 gives 12340 + 3 + 1 = 12344.
    /// </summary>
    private int GetPasswordKey()
    {
      var rand = new byte[4];
      using (var rng = new RNGCryptoServiceProvider())
      {
        rng.GetBytes(rand);
      }
      int n = Math.Abs(BitConverter.ToInt32(rand, 0)) % 100000;
      return n - n % 10 + n % 4 + 1;
    }

    private string CryptPassword(string plain, int key)
    {
      int pos = key % 10;
      // The shift is |(ten-thousands + thousands) % 10 − (hundreds + tens) % 10|, which lies in
      // 0–9. For key 12344 the shift is |3 − 7| = 4 and pos is 4.
      int sftCount = Math.Abs(((key / 10000) % 10 + (key / 1000) % 10) % 10 - ((key / 100) % 10 + (key / 10) % 10) % 10);
      var cipher = new char[plain.Length];
      int i = 0;
      int pre = 0;
      int tmp = 0;
      while (i < plain.Length)
      {
        // Each code adds the shift and the previous running total, so every character depends on
        // the ones before it. With key 12344, "ab" gives 1+4+0 = 5 ('e') and then 2+4+5 = 11
        // ('k').
        tmp = GetInteger(plain[i]) + sftCount + pre;
        cipher[i] = GetChar(tmp);
        i++;
        pre = tmp;
      }
      // sftCount random filler characters go before position pos, or at the end when the password
      // is shorter than pos. For example, "ab" with pos 4 becomes "ek" followed by four random
      // characters. A shift of 0 adds no filler.
      if (plain.Length < pos)
      {
        return new string(cipher) + GetDummyString(sftCount);
      }
      else
      {
        return new string(cipher).Insert(pos - 1, GetDummyString(sftCount));
      }
    }

    private string GetDummyString(int length)
    {
      var data = new byte[length];
      using (var rng = new RNGCryptoServiceProvider())
      {
        rng.GetBytes(data);
      }
      var dummy = new char[length];
      for (int i = 0 ; i < length ; ++i)
      {
        // data[i] % 62 + 1 lies in 1–62, so every filler character is a letter or a digit.
        dummy[i] = GetChar((data[i] % 62) + 1);
      }
      return new string(dummy);
    }

    private char GetChar(int value)
    {
      // Values above 62 wrap in steps of 62, e.g. 70 becomes 8 ('h'). Values below 1 throw.
      while (62 < value)
        value -= 62;          

      if (1 <= value && value <= 26)
      {
        return (char)('a' + value - 1);
      }
      else if (27 <= value && value <= 52)
      {
        return (char)('A' + value - 26 - 1);
      }
      else if (53 <= value && value <= 62)
      {
        return (char)('0' + value - 52 - 1);
      }
      throw new ArgumentOutOfRangeException();
    }

    private int GetInteger(char value)
    {
      if ('a' <= value && value <= 'z')
      {
        return value - 'a' + 1;
      }
      else if ('A' <= value && value <= 'Z')
      {
        return value - 'A' + 26 + 1;
      }
      else if ('0' <= value && value <= '9')
      {
        return value - '0' + 52 + 1;
      }

      // Any character other than an ASCII letter or digit throws, so such passwords cannot be
      // encoded.
      throw new ArgumentOutOfRangeException();
    }
  }
}
