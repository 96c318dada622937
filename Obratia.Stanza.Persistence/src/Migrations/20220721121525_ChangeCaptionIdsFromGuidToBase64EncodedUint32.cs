using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obratia.Stanza.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class ChangeCaptionIdsFromGuidToBase64EncodedUint32 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {

        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {

        }
    }
}
