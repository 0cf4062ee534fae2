/*
 * Sealed exception whose only constructor passes an empty message to Exception.
 */
using System;


[Author("Doe, Jane")]
public sealed class ConversionException : Exception
{
	public ConversionException() : base(System.String.Empty) 
	{ 
	}

}
