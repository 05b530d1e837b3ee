/*
 * Holds the settings for a custom inspector attribute: one or two source field names, a
 * HideInInspector flag and an Inverse flag. Its constructors only store the arguments they are
 * given. Any argument a constructor does not take keeps its default, which is an empty name or
 * false.
 */
using System;
using UnityEngine;
/// <summary>
/// Fields, properties, classes and structs can carry the attribute, and Inherited = true lets
/// subclasses of a marked class inherit it.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Class | AttributeTargets.Struct, Inherited = true)]
public class ConditionalHideAttribute : PropertyAttribute
{
   public bool HideInInspector;
   public bool Inverse;

   /// <summary>
   /// Both names start empty, so the one-name constructors leave ConditionalSourceField2 empty.
   /// </summary>
   public string ConditionalSourceField = string.Empty;
   public string ConditionalSourceField2 = string.Empty;

   public ConditionalHideAttribute(string conditionalSourceField)
   {
      ConditionalSourceField = conditionalSourceField;
      HideInInspector = false;
      Inverse = false;
   }

   public ConditionalHideAttribute(string conditionalSourceField, bool hideInInspector)
   {
      ConditionalSourceField = conditionalSourceField;
      HideInInspector = hideInInspector;
      Inverse = false;
   }

   public ConditionalHideAttribute(string conditionalSourceField, bool hideInInspector, bool inverse)
   {
      ConditionalSourceField = conditionalSourceField;
      HideInInspector = hideInInspector;
      Inverse = inverse;
   }

   /// <summary>
   /// Can be called with no arguments; it sets the first source name back to empty, so no field
   /// name is given at all.
   /// </summary>
   public ConditionalHideAttribute(bool hideInInspector = false)
   {
      ConditionalSourceField = string.Empty;
      HideInInspector = hideInInspector;
      Inverse = false;
   }

   public ConditionalHideAttribute(string conditionalSourceField, string conditionalSourceField2, bool hideInInspector, bool inverse)
   {
      ConditionalSourceField = conditionalSourceField;
      ConditionalSourceField2 = conditionalSourceField2;
      HideInInspector = hideInInspector;
      Inverse = inverse;
   }

   public ConditionalHideAttribute(string conditionalSourceField, string conditionalSourceField2)
   {
      ConditionalSourceField = conditionalSourceField;
      ConditionalSourceField2 = conditionalSourceField2;
      HideInInspector = false;
      Inverse = false;
   }

   public ConditionalHideAttribute(string conditionalSourceField, string conditionalSourceField2, bool hideInInspector)
   {
      ConditionalSourceField = conditionalSourceField;
      ConditionalSourceField2 = conditionalSourceField2;
      HideInInspector = hideInInspector;
      Inverse = false;
   }
}
