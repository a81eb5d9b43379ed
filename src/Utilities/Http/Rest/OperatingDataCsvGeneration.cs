/*
 * Asks the server to generate operating-data CSV for chosen data types and a date range, and reads
 * back the id of the generated file. The constructor turns the request into parameters, and
 * HoldResponse parses the JSON reply, then sets FileId and moves Result to OK.
 */
using System;
using ReportTool.Enums;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace ReportTool.Utilities.Http.Rest
{
    public class OperatingDataCsvGeneration : AbstractHttpServlet
    {
        public DataTypeEnum[] DataType { get; set; }
        public ResultEnum Result { get; private set; }
        public string FileId { get; private set; }

        private OperatingDataCsvGeneration(string token)
            : base(token)
        {
            this.Servlet = ServletEnum.CsvGeneration;
            this.Result = ResultEnum.None;
        }

        public OperatingDataCsvGeneration(string token, DataTypeEnum[] dataTypeArray, DateTime startDate, DateTime endDate)
            : this(token)
        {
            string targetData = string.Empty;
            int count = 0;
            // Joins each type's EnumString value with commas and no trailing comma, e.g.
            // EnergyManagement_5MIN and LowTempUnit_30MIN give
            // "EnergyManagement_5MIN,LowTempUnit_30MIN"; an empty array sends an empty string.
            foreach (DataTypeEnum dataType in dataTypeArray)
            {
                ++count;
                targetData += EnumStringAttribute.GetString(dataType);
                if (dataTypeArray.Length > count)
                    targetData += ",";
            }
            this.Parameters.Add("target_data", targetData);
            // In this format "/" stands for the current culture's date separator, not a fixed
            // slash.
            this.Parameters.Add("start_date", startDate.ToString("yyyy/MM/dd"));
            this.Parameters.Add("end_date", endDate.ToString("yyyy/MM/dd"));
        }

        protected override void HoldResponse(Stream response, string charSet)
        {
            // The body is decoded with the server's charset, then re-encoded as UTF-8 bytes so the
            // JSON serializer can read it as a stream.
            using (StreamReader streamReader = new StreamReader(response, Encoding.GetEncoding(charSet)))
            {
                string json = streamReader.ReadToEnd();
                // An empty body returns early and leaves Result at None and FileId unset.
                if (string.IsNullOrEmpty(json))
                    return;
                using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                {
                    OperatingDataCsvGeneration.JsonData jsonData = (OperatingDataCsvGeneration.JsonData)new DataContractJsonSerializer(typeof(OperatingDataCsvGeneration.JsonData)).ReadObject(memoryStream);
                    this.FileId = jsonData.file_id;
                }
                this.Result = ResultEnum.OK;
            }
        }

        public override string ToString()
        {
            List<String> stringList = new List<string>();
            if (this.StatusCode == (int)HttpStatusCode.OK)
            {
                stringList.Add(string.Format("{0}={1}", "FileId", this.FileId));
            }
            return string.Format("( {0} ) -> ( {1} )", base.ToString(), string.Join(", ", stringList.ToArray()));
        }

        [DataContract]
        public class JsonData
        {
            [DataMember(Name = "file_id")]
            public string file_id { get; set; }
        }

        public enum DataTypeEnum
        {
            [EnumString("EnergyManagement_5MIN")]
            EnergyManagement_5MIN,

            [EnumString("EnergyManagement_30MIN")]
            EnergyManagement_30MIN,

            [EnumString("LowTempUnit_5MIN")]
            LowTempUnit_5MIN,

            [EnumString("LowTempUnit_30MIN")]
            LowTempUnit_30MIN,
        }

        /// <summary>
        /// Result starts as None, and HoldResponse sets it only to OK.
        /// </summary>
        public enum ResultEnum
        {
            None,
            OK,
            BUSY,
            INVALID_ID,
            INVALID_TYPE,
            INVALID_DATE,
        }
    }
}
