/*
 * Rewrites the TTML text stored in every row of the Programs table so that paragraph ids take the
 * short ParagraphId form. It works directly over a raw DbConnection, streaming rows through one
 * reader while reusing one update command and one delete command, changing only their parameter
 * values per row. A row whose TTML is not well-formed XML is deleted. Otherwise each <p> directly
 * under the first <div> of <body> is handled by the length of its id. The whole document is then
 * written back by Id.
 */
using Microsoft.Extensions.Logging;
using System.Data;
using System.Data.Common;
using System.Xml.Linq;
using Obratia.Stanza.Ttml;

namespace Obratia.Stanza.Migrations.DataMigrations;

internal static class _20220721121525_ChangeCaptionIdsFromGuidToBase64EncodedUint32
{
    public static void Migrate(ILogger logger, DbConnection dbConnection)
    {
        dbConnection.Open();

        using (var selectCommand = dbConnection.CreateCommand())
        {
            selectCommand.CommandText = "SELECT Id, ProjectId, Name, Ttml FROM Programs;";
            // The update and delete commands are built once before the reader opens; each row only
            // sets their parameter values.
            using (var updateCommand = dbConnection.CreateCommand())
            {
                updateCommand.CommandText = "UPDATE Programs SET Ttml = @Ttml WHERE Id = @Id";
                var idParameter = updateCommand.CreateParameter();
                idParameter.DbType = DbType.Guid;
                idParameter.ParameterName = "@Id";
                updateCommand.Parameters.Add(idParameter);
                var ttmlParameter = updateCommand.CreateParameter();
                ttmlParameter.DbType = DbType.String;
                ttmlParameter.ParameterName = "@Ttml";
                updateCommand.Parameters.Add(ttmlParameter);

                using (var removeCommand = dbConnection.CreateCommand())
                {
                    removeCommand.CommandText = "DELETE FROM Programs WHERE Id = @Id";
                    var idParemeter = removeCommand.CreateParameter();
                    idParemeter.DbType = DbType.Guid;
                    idParemeter.ParameterName = "@Id";
                    removeCommand.Parameters.Add(idParemeter);

                    using (var reader = selectCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string programId = reader.GetString("Id");
                            string projectId = reader.GetString("ProjectId");
                            string programName = reader.GetString("Name");
                            var ttml = reader.GetString("Ttml");
                            // A parse failure costs only that program, which is deleted, and the
                            // loop moves on to the next row.
                            XDocument ttmlDoc;
                            try
                            {
                                ttmlDoc = XDocument.Parse(ttml);
                            }
                            catch (System.Xml.XmlException)
                            {
                                logger.LogError("Could not parse ttml of program '{ProgramName}' (Id: {ProgramId}, ProjectId: {ProjectId}). Removing program", programName, programId, projectId);
                                removeCommand.Parameters["@Id"].Value = programId;
                                removeCommand.ExecuteNonQuery();
                                continue;
                            }
                            // A document that parses but lacks <tt>, <body> or a <div> throws here
                            // instead. The exception is not caught, so it ends the whole migration
                            // rather than skipping the row.
                            XElement ttXElem = ttmlDoc.Element(TtmlNamespaces.Ttml + "tt") ?? throw new Exception("<tt> element expected");
                            XElement bodyXElem = ttXElem.Element(TtmlNamespaces.Ttml + "body") ?? throw new Exception("<body> element expected");
                            // Only the first <div> is rewritten; paragraphs in later divs, or
                            // nested deeper than direct children, keep their ids.
                            XElement divXElem = bodyXElem.Elements(TtmlNamespaces.Ttml + "div").FirstOrDefault() ?? throw new Exception("<div> element expected");

                            var paragraphs = divXElem.Elements(TtmlNamespaces.Ttml + "p").ToList();
                            foreach (XElement paragraph in paragraphs)
                            {
                                var idAttribute = paragraph.Attribute("id");
                                // A paragraph with no id gets a fresh one.
                                if (idAttribute is null)
                                {
                                    paragraph.SetAttributeValue("id", ParagraphId.New().ToString());
                                    continue;
                                }
                                // The id length decides the case. Six characters counts as already
                                // converted and is left as is. Thirty-six characters is parsed as
                                // a GUID and converted through ParagraphId's explicit cast. Any
                                // other length is discarded and replaced with a new id.
                                switch (idAttribute.Value.Length)
                                {
                                    case 6: // Base64 encoded uint32
                                        continue;
                                    case 36: // Guid
                                        paragraph.SetAttributeValue("id", ((ParagraphId)Guid.Parse(idAttribute.Value)).ToString());
                                        break;
                                    default:
                                        paragraph.SetAttributeValue("id", ParagraphId.New().ToString());
                                        break;
                                }
                            }


                            // The row is written back even when no id changed. XDocument.ToString
                            // reserialises the tree without an XML declaration, so the stored text
                            // can differ from the original in formatting.
                            updateCommand.Parameters["@Id"].Value = programId;
                            updateCommand.Parameters["@Ttml"].Value = ttmlDoc.ToString();
                            updateCommand.ExecuteNonQuery();
                        }
                    }
                }
            }
        }
    }
}
