/*
 * Asks for the RToolVersion attribute of the ISTool element and stores the value from a
 * getResponse reply. The request sends the attribute as "*", and the constructor copies the
 * request attributes into Parameters, so the log shows RToolVersion=*.
 */
using System.Collections.Generic;
using System.Net;
using System.Xml;

namespace ReportTool.Utilities.Http.Xml
{
  internal class ISToolXml : AbstractHttpXml
  {
    public string RToolVersion { get; private set; }

    public ISToolXml(string token)
      : base(token)
    {
      Servlet = ServletEnum.OpenDuet;
      var doc = XmlDocument;
      doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
      var packet = doc.AppendChild(doc.CreateElement("Packet"));
      packet.AppendChild(doc.CreateElement("Command")).InnerText = "getRequest";
      var info = packet.AppendChild(doc.CreateElement("DatabaseManager")).AppendChild(doc.CreateElement("ISTool"));
      foreach (var attribute in new string[]{ "RToolVersion" })
      {
        info.Attributes.Append(doc.CreateAttribute(attribute)).Value = "*";
      }
      // Parameters mirrors the request attributes for logging. Add would throw if a name appeared
      // twice.
      var istool = XmlDocument.SelectSingleNode("/Packet/DatabaseManager/ISTool");
      foreach (XmlAttribute attribute in istool.Attributes)
      {
        Parameters.Add(attribute.Name, attribute.Value);
      }
    }

    protected override void HoldResponse(string responseText)
    {
      var doc = new XmlDocument();
      doc.LoadXml(responseText);

      var command = doc.SelectSingleNode("/Packet/Command");
      // A reply with any other command, or one without an ISTool element, leaves RToolVersion
      // null.
      if (command == null || command.InnerText != "getResponse")
      {
        return;
      }

      var info = doc.SelectSingleNode("/Packet/DatabaseManager/ISTool");
      if (info == null)
      {
        return;
      }

      foreach (XmlAttribute attribute in info.Attributes)
      {
        if (attribute.Name == "RToolVersion")
        {
          RToolVersion = attribute.Value;
        }
      }
    }

    public override string ToString()
    {
      var response = new List<string>();
      if (StatusCode == (int)HttpStatusCode.OK)
      {
        response.Add($"{nameof(RToolVersion)}={RToolVersion}");
      }
      // RToolVersion appears only after a 200, and it stays null if the reply lacked the
      // attribute.
      return $"( {base.ToString()} ) -> ( {string.Join(", ", response.ToArray())} )";
    }
  }
}
