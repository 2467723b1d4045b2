/*
 * Attaches a fixed text value to a code element; StringValueHelper reads it back.
 */
using System;

namespace FENROZA.Common.Utility
{
  public class StringValueAttribute : Attribute
  {

    private string _value;

    public StringValueAttribute(string value)
    {
      _value = value;
    }

    public string Value
    {
      get { return _value; }
    }
  }
}
