/*
 * Links enum members to text through StringValueAttribute: one method reads a member's text, one
 * compares a string to it, and one finds the MediatorTopic member that has a given text.
 */
using System;
using System.Reflection;
using System.Windows.Markup;
using System.Windows;

namespace FENROZA.Common.Utility.Mediator
{
  public static class StringValueHelper
  {
    public static string GetStringValue(this Enum topic)
    {
      Type type = topic.GetType();

      // Finds the field declared for the member by its name. The first StringValueAttribute on
      // that field gives the text, or an empty string if there is none.
      FieldInfo fi = type.GetField(topic.ToString());

      StringValueAttribute[] attrs =
         fi.GetCustomAttributes(typeof(StringValueAttribute),
                                 false) as StringValueAttribute[];

      return attrs.Length > 0 ? attrs[0].Value : string.Empty;
    }
    public static bool EqualsStringValue(this Enum topic, string value)
    {
      return value == topic.GetStringValue();
    }

    /// <summary>
    /// Convert a string into it's MediatorTopic enumeration.
    /// </summary>
    public static MediatorTopic GetTopic( this string value )
    {
      // Searches the members in declaration order, and the first member whose text matches is
      // returned. Undefined is returned when no member matches.
      foreach ( MediatorTopic topic in Enum.GetValues( typeof( MediatorTopic ) ) )
      {
        if ( topic.GetStringValue() == value )
        {
          return topic;
        }
      }
      return MediatorTopic.Undefined;
    }

  }
}
