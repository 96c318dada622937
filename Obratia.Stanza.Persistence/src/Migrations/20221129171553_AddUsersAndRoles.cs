/*
 * Adds user roles, users that each belong to one role, and an optional assignee on each project
 * that points at a user; Down undoes all of it. The steps are ordered by dependency: UserRoles
 * before Users, whose foreign key needs it, and Users before the Projects foreign key. That is why
 * AssigneeId is added first as a plain column and only gets its foreign key at the end.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Obratia.Stanza.Persistence.Migrations
{
    /// <inheritdoc />
    public partial class AddUsersAndRoles : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable so existing projects start with no assignee.
            migrationBuilder.AddColumn<Guid>(
                name: "AssigneeId",
                table: "Projects",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateTable(
                name: "UserRoles",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    PermissionFlags = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UserRoles", x => x.Id);
                });

            // PasswordHash, Salt and IterationCount are stored together on the user row; nothing
            // in this migration computes or checks them.
            migrationBuilder.CreateTable(
                name: "Users",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    PasswordHash = table.Column<string>(type: "TEXT", nullable: true),
                    Salt = table.Column<string>(type: "TEXT", nullable: true),
                    IterationCount = table.Column<int>(type: "INTEGER", nullable: false),
                    UserRoleId = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Users", x => x.Id);
                    // As created here, deleting a role deletes all its users; the
                    // FixOnDeleteActionWhenUserRoleDeleted migration replaces this key without the
                    // cascade rule.
                    table.ForeignKey(
                        name: "FK_Users_UserRoles_UserRoleId",
                        column: x => x.UserRoleId,
                        principalTable: "UserRoles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Projects_AssigneeId",
                table: "Projects",
                column: "AssigneeId");

            migrationBuilder.CreateIndex(
                name: "IX_Users_UserRoleId",
                table: "Users",
                column: "UserRoleId");

            // SetNull keeps the project when its assigned user is deleted and only clears
            // AssigneeId.
            migrationBuilder.AddForeignKey(
                name: "FK_Projects_Users_AssigneeId",
                table: "Projects",
                column: "AssigneeId",
                principalTable: "Users",
                principalColumn: "Id",
                onDelete: ReferentialAction.SetNull);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The Projects key refers to Users, so it must be removed before the Users table is
            // dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_Projects_Users_AssigneeId",
                table: "Projects");

            migrationBuilder.DropTable(
                name: "Users");

            migrationBuilder.DropTable(
                name: "UserRoles");

            // The index is dropped before its column, which cannot be removed while the index
            // still uses it.
            migrationBuilder.DropIndex(
                name: "IX_Projects_AssigneeId",
                table: "Projects");

            migrationBuilder.DropColumn(
                name: "AssigneeId",
                table: "Projects");
        }
    }
}
