// Stand-in for DevExpress.XtraEditors.Registrator.UserRepositoryItemAttribute: names the static method that registers a custom repository item.
using System;

namespace DevExpress.XtraEditors.Registrator
{
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }

        internal string RegisterMethodName { get; }
    }
}
