/*
 * Builds the first schema, a Projects table and a Programs table in which each program row points
 * at one project, and Down removes both. Projects must exist before Programs can declare its
 * foreign key to it, and Down drops them in the opposite order for the same reason. All the
 * Configuration_ prefixed columns are nullable, so a project row can be stored without any of them
 * set.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obratia.Stanza.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Guid and DateTime values go into TEXT columns and the bool into INTEGER, since
            // SQLite has no native column type for any of them.
            migrationBuilder.CreateTable(
                name: "Projects",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Created = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Updated = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Configuration_Mode = table.Column<int>(type: "INTEGER", nullable: true),
                    Configuration_MaxLineCount = table.Column<int>(type: "INTEGER", nullable: true),
                    Configuration_MaxLineLength = table.Column<int>(type: "INTEGER", nullable: true),
                    VideoFile = table.Column<string>(type: "TEXT", nullable: true),
                    VideoFileOpen = table.Column<bool>(type: "INTEGER", nullable: false),
                    AvidMobId = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Projects", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "Programs",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    ProjectId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Ttml = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Programs", x => x.Id);
                    // Cascade means deleting a project row also deletes every program row that
                    // refers to it.
                    table.ForeignKey(
                        name: "FK_Programs_Projects_ProjectId",
                        column: x => x.ProjectId,
                        principalTable: "Projects",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // SQLite does not index foreign key columns by itself, so this index is what makes
            // finding a project's programs, and the cascade delete, avoid a full table scan.
            migrationBuilder.CreateIndex(
                name: "IX_Programs_ProjectId",
                table: "Programs",
                column: "ProjectId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Programs goes first because its foreign key refers to Projects.
            migrationBuilder.DropTable(
                name: "Programs");

            migrationBuilder.DropTable(
                name: "Projects");
        }
    }
}
