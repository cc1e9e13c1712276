/*
 * Holds one appointment's start time, its professional's id and name, a reasons list as one
 * string, and the Professional entity.
 */
using System;

public class AppointmentInfo
{
    public int id { get; set; }
    public DateTime start { get; set; }
    public int professionalid { get; set; }
    public string professionalname { get; set; }
    public string reasonslist { get; set; }
    public Professional Professional { get; set; }
}
