using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obratia.Stanza.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class OptimizeDatabase : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Gathers the index statistics the query planner uses for the paragraph and undo/redo lookups.
            migrationBuilder.Sql("ANALYZE;");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {

        }
    }
}
