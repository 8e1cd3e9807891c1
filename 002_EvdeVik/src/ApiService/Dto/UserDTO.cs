using EvdeVik.Models;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace EvdeVik.ApiService.Dto
{
    public class UserDTO : IListItem
    {
        public long Id { get; set; }  // Unique identifier

        public string Name { get; set; }  // User's username

        public string FullName { get; set; }  // User's full name

        public string ReverseName { get; set; }  // User's reverse name

        public override string ToString()
        {
            string result = FullName;
            if (string.IsNullOrWhiteSpace(FullName))
            {
                result = Id.ToString();
            }
            return result;
        }

        public Gender Gender { get; set; }  // User's gender

        public string Prefix { get; set; }  // Name prefix

        public string Initials { get; set; }  // User's initials

        public string FirstName { get; set; }  // User's first name

        public long UserNumber { get; set; }  // User's number

        public string UserName { get; set; }  // User's username

        public string Email { get; set; }  // User's email address

        public string Password { get; set; }  // User's password

        public RoleType Role { get; set; }  // User's role

        public SystemOfMeasurement MeasurementSystem { get; set; }  // Measurement system

        public string Title => FullName;  // Title for display

        public string Glyph => "\uf007";  // Icon glyph for UI

        public Color Color { get; set; }

        public bool IsSelected { get; set; }  // Selection state
    }
}
