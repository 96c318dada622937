/*
 * Adds three optional REAL (double) limit columns to Projects, and Down drops them again. Because
 * they are nullable, existing project rows get NULL and no default value is needed.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obratia.Stanza.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class Validation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Like the other Configuration_ columns, this one is nullable, so a project with no
            // limit stored simply reads back null.
            migrationBuilder.AddColumn<double>(
                name: "Configuration_MaxCPS",
                table: "Projects",
                type: "REAL",
                nullable: true);

            migrationBuilder.AddColumn<double>(
                name: "Configuration_MaxDuration",
                table: "Projects",
                type: "REAL",
                nullable: true);

            migrationBuilder.AddColumn<double>(
                name: "Configuration_MinDuration",
                table: "Projects",
                type: "REAL",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each drop undoes one AddColumn in Up, so the columns listed here must match Up
            // exactly.
            migrationBuilder.DropColumn(
                name: "Configuration_MaxCPS",
                table: "Projects");

            migrationBuilder.DropColumn(
                name: "Configuration_MaxDuration",
                table: "Projects");

            migrationBuilder.DropColumn(
                name: "Configuration_MinDuration",
                table: "Projects");
        }
    }
}
