/*
 * Fixed-message exception for a path that fits no accepted form.
 */
using System;


namespace Obratia.Glimpse.Locations;

public class InvalidPathException : Exception
{
    public InvalidPathException() : base("Path should start with alias indicator ('::')")
    {
    }
}
