/*
 * Adds two optional TEXT columns to Projects for a selected timecode track and a user-defined
 * timecode, and Down drops them. Being nullable, existing rows get NULL.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obratia.Stanza.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class TimecodeTrack : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "SelectedTimecodeTrack",
                table: "Projects",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "UserDefinedTimecode",
                table: "Projects",
                type: "TEXT",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "SelectedTimecodeTrack",
                table: "Projects");

            migrationBuilder.DropColumn(
                name: "UserDefinedTimecode",
                table: "Projects");
        }
    }
}
