/*
 * Queries the processing state and result of one generated file. The private constructor builds a
 * getRequest packet whose FileGenerationStatus attributes are all "*", and the public one replaces
 * FileID with the given id. HoldResponse reads ProcessState and Result from a getResponse packet
 * into the two enums. Parameters is never filled, so the request part of the log line is empty.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;

namespace ReportTool.Utilities.Http.Xml
{
  internal class FileGenerationStatusXml : AbstractHttpXml
  {
    /// <summary>
    /// None is the default until a reply sets the property. Other names must match the reply text
    /// exactly, because TryParse is called case-sensitively.
    /// </summary>
    public enum ProcessStateEnum
    {
      None,
      PROCESSING,
      DONE,
      RESERVED,
    }

    public enum ResultEnum
    {
      None,
      UNDECIDED,
      ERROR,
      SUCCESS,
      RESERVED,
    }

    public ProcessStateEnum ProcessState { get; private set; }
    public ResultEnum Result { get; private set; }

    private FileGenerationStatusXml(string token)
      : base(token)
    {
      Servlet = ServletEnum.OpenDuet;
      var doc = XmlDocument;
      doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
      var packet = doc.AppendChild(doc.CreateElement("Packet"));
      packet.AppendChild(doc.CreateElement("Command")).InnerText = "getRequest";
      var status = packet.AppendChild(doc.CreateElement("DatabaseManager")).AppendChild(doc.CreateElement("FileGenerationStatus"));
      foreach (var attribute in new string[]{ "FileID", "ProcessState", "Result" })
      {
        status.Attributes.Append(doc.CreateAttribute(attribute)).Value = "*";
      }
    }

    public FileGenerationStatusXml(string token, string fileId)
      : this(token)
    {
      var status = XmlDocument.SelectSingleNode("/Packet/DatabaseManager/FileGenerationStatus");
      status.Attributes["FileID"].Value = fileId;
    }

    protected override void HoldResponse(string responseText)
    {
      var doc = new XmlDocument();
      doc.LoadXml(responseText);

      var command = doc.SelectSingleNode("/Packet/Command");
      // A reply with any other command leaves both properties at their earlier values.
      if (command == null || command.InnerText != "getResponse")
      {
        return;
      }

      var status = doc.SelectSingleNode("/Packet/DatabaseManager/FileGenerationStatus");
      if (status == null)
      {
        return;
      }

      foreach (XmlAttribute attribute in status.Attributes)
      {
        switch (attribute.Name)
        {
          case "ProcessState":
            ProcessStateEnum processState;
            // TryParse also accepts numeric text, e.g. "2" gives DONE. Unknown names leave
            // ProcessState unchanged.
            if (Enum.TryParse(attribute.Value, out processState) == false)
            {
              break;
            }
            this.ProcessState = processState;
            break;
          case "Result":
            ResultEnum result;
            if (Enum.TryParse(attribute.Value, out result) == true)
            {
              this.Result = result;
            }
            break;
        }
      }
    }

    public override string ToString()
    {
      var response = new List<string>();
      // Results are reported only for a 200, the one status that is recorded after HoldResponse
      // has run.
      if (StatusCode == (int)HttpStatusCode.OK)
      {
        response.Add($"{nameof(ProcessState)}={ProcessState}");
        response.Add($"{nameof(Result)}={Result}");
      }
      return $"( {base.ToString()} ) -> ( {string.Join(", ", response.ToArray())} )";
    }
  }
}
