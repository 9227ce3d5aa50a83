/*
 * Customizes Json.NET serialization so that any Form, or subclass of it, is serialized with only
 * its Name, Top, Left, Right and Bottom properties, while all other types keep the default member
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json.Serialization;

namespace BRIRITOR.Utilities.Diagnostics
{
    public class FormContractResolver : DefaultContractResolver
    {
        protected override List<System.Reflection.MemberInfo> GetSerializableMembers(Type xObjectType)
        {
            // only properties for Form
            if (typeof(Form).IsAssignableFrom(xObjectType))
            {
                // GetProperty looks up public properties by name on the runtime type; all five are
                // inherited from Control.
                return new List<System.Reflection.MemberInfo>
                {
                    xObjectType.GetProperty("Name"),
                    xObjectType.GetProperty("Top"),
                    xObjectType.GetProperty("Left"),
                    xObjectType.GetProperty("Right"),
                    xObjectType.GetProperty("Bottom"),
                };
            }

            return base.GetSerializableMembers(xObjectType);
        }
    }
}
