/*
 * Replaces the cascade rule on the Users-to-UserRoles foreign key, and Down restores it. A key
 * cannot be changed in place, so it is dropped and added again under the same name.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obratia.Stanza.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class FixOnDeleteActionWhenUserRoleDeleted : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Users_UserRoles_UserRoleId",
                table: "Users");

            // With no onDelete given, AddForeignKey uses ReferentialAction.NoAction, so deleting a
            // role that still has users is refused by the database instead of deleting those
            // users.
            migrationBuilder.AddForeignKey(
                name: "FK_Users_UserRoles_UserRoleId",
                table: "Users",
                column: "UserRoleId",
                principalTable: "UserRoles",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Users_UserRoles_UserRoleId",
                table: "Users");

            migrationBuilder.AddForeignKey(
                name: "FK_Users_UserRoles_UserRoleId",
                table: "Users",
                column: "UserRoleId",
                principalTable: "UserRoles",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
