using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obratia.Stanza.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class UndoRedo : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Creates UndoRedo, a table of patch rows each tied to one program, with an index for
            // looking them up by program; Down drops it. AUTOINCREMENT ids only rise, so they
            // follow insertion order and are never reused.
            migrationBuilder.CreateTable(
                name: "UndoRedo",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ProgramId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Patch = table.Column<string>(type: "TEXT", nullable: true),
                    Kind = table.Column<string>(type: "TEXT", nullable: true),
                    Redo = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UndoRedo", x => x.Id);
                    // Deleting a program deletes all its undo and redo rows.
                    table.ForeignKey(
                        name: "FK_UndoRedo_Programs_ProgramId",
                        column: x => x.ProgramId,
                        principalTable: "Programs",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_UndoRedo_ProgramId",
                table: "UndoRedo",
                column: "ProgramId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "UndoRedo");
        }
    }
}
