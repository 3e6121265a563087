/*
 * A room together with its availability grouped per day; both members are required.
 */
using System.Text.Json.Serialization;

namespace Prirobex.Business.Models;

public class StudentRoomDetails
{
    public required StudentRoom StudentRoom { get; set; }
    public required List<StudentRoomAvailabilityDay> AvailabilityPerDay { get; set; } = new List<StudentRoomAvailabilityDay>();
}
