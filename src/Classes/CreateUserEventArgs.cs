/*
 * Event data for creating a user: the constructor stores email, password, first and last name and
 * phone in public fields as given.
 */
using System;

public class CreateUserEventArgs : EventArgs
{
    public String Email;
    public String Password;
    public String FirstName;
    public String LastName;
    public String Phone;

    public CreateUserEventArgs(String email, String password, String firstName, String lastName, String phone)
    {
        Email = email;
        Password = password;
        FirstName = firstName;
        LastName = lastName;
        Phone = phone;
    }
}
