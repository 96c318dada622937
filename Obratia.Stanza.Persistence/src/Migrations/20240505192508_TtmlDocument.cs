/*
 * Moves each program's TTML text out of the Programs table into a new TtmlDocuments table, with a
 * Paragraphs table for rows belonging to a document. Up copies the data before it drops the old
 * Ttml column, and Down copies it back before dropping the new tables; reversing either order
 * would lose the text.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obratia.Stanza.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class TtmlDocument : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // ProgramId is both the primary key and the foreign key, so a program has at most one
            // document row.
            migrationBuilder.CreateTable(
                name: "TtmlDocuments",
                columns: table => new
                {
                    ProgramId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Tt = table.Column<string>(type: "TEXT", nullable: true),
                    Metadata = table.Column<string>(type: "TEXT", nullable: true),
                    Layout = table.Column<string>(type: "TEXT", nullable: true),
                    Styling = table.Column<string>(type: "TEXT", nullable: true),
                    Body = table.Column<string>(type: "TEXT", nullable: true),
                    Div = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TtmlDocuments", x => x.ProgramId);
                    // Deleting a program removes its document, and through the next table's
                    // cascade, that document's paragraphs too.
                    table.ForeignKey(
                        name: "FK_TtmlDocuments_Programs_ProgramId",
                        column: x => x.ProgramId,
                        principalTable: "Programs",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Paragraph ids are 64-bit and AUTOINCREMENT, so they rise and are never reused; Seq
            // is a separate REAL column.
            migrationBuilder.CreateTable(
                name: "Paragraphs",
                columns: table => new
                {
                    Id = table.Column<long>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Seq = table.Column<float>(type: "REAL", nullable: false),
                    XmlId = table.Column<string>(type: "TEXT", nullable: true),
                    Element = table.Column<string>(type: "TEXT", nullable: true),
                    TtmlDocumentProgramId = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Paragraphs", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Paragraphs_TtmlDocuments_TtmlDocumentProgramId",
                        column: x => x.TtmlDocumentProgramId,
                        principalTable: "TtmlDocuments",
                        principalColumn: "ProgramId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Speeds up loading all paragraphs of one document, a lookup SQLite would not index by
            // itself.
            migrationBuilder.CreateIndex(
                name: "IX_Paragraphs_TtmlDocumentProgramId",
                table: "Paragraphs",
                column: "TtmlDocumentProgramId");

            // Each program's TTML moves into its document row as it is; the TtmlDocument data
            // migration then splits it into the head parts and paragraph rows.
            migrationBuilder.Sql("INSERT INTO \"TtmlDocuments\" (\"ProgramId\", \"Tt\") SELECT \"Id\", \"Ttml\" FROM \"Programs\";");

            // Must come after the INSERT above, which still reads the Ttml column.
            migrationBuilder.DropColumn(
                name: "Ttml",
                table: "Programs");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Added as nullable so the column can be filled by the UPDATE that follows.
            migrationBuilder.AddColumn<string>(
                name: "Ttml",
                table: "Programs",
                type: "TEXT",
                nullable: true);

            // The TtmlDocument data migration's MigrateDown has put each program's whole TTML back in Tt.
            migrationBuilder.Sql("UPDATE \"Programs\" SET \"Ttml\" = (SELECT \"Tt\" FROM \"TtmlDocuments\" WHERE \"ProgramId\" = \"Programs\".\"Id\");");

            // Paragraphs goes first because its foreign key refers to TtmlDocuments; the subquery
            // above would yield NULL for a program with no document row.
            migrationBuilder.DropTable(
                name: "Paragraphs");

            migrationBuilder.DropTable(
                name: "TtmlDocuments");
        }
    }
}
