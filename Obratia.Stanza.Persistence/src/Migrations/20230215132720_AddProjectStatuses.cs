/*
 * Gives projects a due date and an optional status taken from a new ProjectStatuses table, and
 * adds a ProjectEvent table of per-project event rows. The Projects foreign key to ProjectStatuses
 * is added only after that table exists, and Down drops it before removing the table. Deleting a
 * project removes its events, while deleting a status only clears StatusId on the projects that
 * used it.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obratia.Stanza.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class AddProjectStatuses : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is not nullable, so existing project rows need a value; they all receive
            // the DateTime default (DateTime.MinValue) until a real due date is set.
            migrationBuilder.AddColumn<DateTime>(
                name: "DueDateTime",
                table: "Projects",
                type: "TEXT",
                nullable: false,
                defaultValue: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified));

            migrationBuilder.AddColumn<Guid>(
                name: "StatusId",
                table: "Projects",
                type: "TEXT",
                nullable: true);

            // SQLite AUTOINCREMENT keeps event ids rising and never reuses an id after a row is
            // deleted.
            migrationBuilder.CreateTable(
                name: "ProjectEvent",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Timestamp = table.Column<DateTime>(type: "TEXT", nullable: false),
                    ProjectId = table.Column<Guid>(type: "TEXT", nullable: false),
                    PayloadSerialized = table.Column<string>(type: "TEXT", nullable: false),
                    PayloadType = table.Column<string>(type: "TEXT", nullable: false),
                    OriginSerialized = table.Column<string>(type: "TEXT", nullable: false),
                    OriginType = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProjectEvent", x => x.Id);
                    table.ForeignKey(
                        name: "FK_ProjectEvent_Projects_ProjectId",
                        column: x => x.ProjectId,
                        principalTable: "Projects",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // StepNumber is a required integer, so every status row must carry one.
            migrationBuilder.CreateTable(
                name: "ProjectStatuses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    StepNumber = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ProjectStatuses", x => x.Id);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Projects_StatusId",
                table: "Projects",
                column: "StatusId");

            migrationBuilder.CreateIndex(
                name: "IX_ProjectEvent_ProjectId",
                table: "ProjectEvent",
                column: "ProjectId");

            // SetNull lets a status be deleted without deleting or blocking the projects that
            // point at it.
            migrationBuilder.AddForeignKey(
                name: "FK_Projects_ProjectStatuses_StatusId",
                table: "Projects",
                column: "StatusId",
                principalTable: "ProjectStatuses",
                principalColumn: "Id",
                onDelete: ReferentialAction.SetNull);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Projects_ProjectStatuses_StatusId",
                table: "Projects");

            migrationBuilder.DropTable(
                name: "ProjectEvent");

            migrationBuilder.DropTable(
                name: "ProjectStatuses");

            // The index on StatusId must go before the StatusId column is dropped.
            migrationBuilder.DropIndex(
                name: "IX_Projects_StatusId",
                table: "Projects");

            migrationBuilder.DropColumn(
                name: "DueDateTime",
                table: "Projects");

            migrationBuilder.DropColumn(
                name: "StatusId",
                table: "Projects");
        }
    }
}
