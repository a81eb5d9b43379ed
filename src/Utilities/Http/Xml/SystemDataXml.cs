/*
 * Reads system data (Number, Version, Model and UseMnet) through a getRequest packet in which each
 * attribute is "*". HoldResponse copies the attributes of the SystemData element in a getResponse
 * reply into the matching properties. Attributes absent from the reply keep their earlier values:
 * null for the strings, None for UseMnet. The request attributes are copied into Parameters, so
 * the log line shows what was asked for.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;

namespace ReportTool.Utilities.Http.Xml
{
  internal class SystemDataXml : AbstractHttpXml
  {
    /// <summary>
    /// None is the default until a reply sets a recognised value.
    /// </summary>
    public enum UseMnetEnum
    {
      None,
      USE,
      NOT_USE,
    }

    public string Number { get; private set; }
    public string Version { get; private set; }
    public string Model { get; private set; }
    public UseMnetEnum UseMnet { get; private set; }

    public SystemDataXml(string token)
      : base(token)
    {
      Servlet = ServletEnum.OpenDuet;
      var doc = XmlDocument;
      doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
      var packet = doc.AppendChild(doc.CreateElement("Packet"));
      packet.AppendChild(doc.CreateElement("Command")).InnerText = "getRequest";
      var info = packet.AppendChild(doc.CreateElement("DatabaseManager")).AppendChild(doc.CreateElement("SystemData"));
      foreach (var attribute in new string[]{ "Number", "Version", "Model", "UseMnet" })
      {
        info.Attributes.Append(doc.CreateAttribute(attribute)).Value = "*";
      }
      var systemdata = XmlDocument.SelectSingleNode("/Packet/DatabaseManager/SystemData");
      foreach (XmlAttribute attribute in systemdata.Attributes)
      {
        Parameters.Add(attribute.Name, attribute.Value);
      }
    }

    protected override void HoldResponse(string responseText)
    {
      var doc = new XmlDocument();
      doc.LoadXml(responseText);

      var command = doc.SelectSingleNode("/Packet/Command");
      // Any other command, or a missing SystemData element, ends parsing with nothing set.
      if (command == null || command.InnerText != "getResponse")
      {
        return;
      }

      var info = doc.SelectSingleNode("/Packet/DatabaseManager/SystemData");
      if (info == null)
      {
        return;
      }

      foreach (XmlAttribute attribute in info.Attributes)
      {
        // Unknown attribute names are ignored, and the string properties take the text as it is.
        switch (attribute.Name)
        {
          case "Number":
            this.Number = attribute.Value;
            break;
          case "Version":
            this.Version = attribute.Value;
            break;
          case "Model":
            this.Model = attribute.Value;
            break;
          case "UseMnet":
            UseMnetEnum useMnet;
            // The value must be exactly USE or NOT_USE, or be numeric, e.g. "2" gives NOT_USE.
            // Anything else leaves UseMnet as it was.
            if (Enum.TryParse(attribute.Value, out useMnet) == true)
            {
              this.UseMnet = useMnet;
            }
            break;
        }
      }
    }

    public override string ToString()
    {
      var response = new List<string>();
      // The values are listed only after a 200, when HoldResponse has run.
      if (StatusCode == (int)HttpStatusCode.OK)
      {
        response.Add($"{nameof(Number)}={Number}");
        response.Add($"{nameof(Version)}={Version}");
        response.Add($"{nameof(Model)}={Model}");
        response.Add($"{nameof(UseMnet)}={UseMnet}");
      }
      return $"( {base.ToString()} ) -> ( {string.Join(", ", response.ToArray())} )";
    }
  }
}
