/*
 * Holds a value of type T together with a default and a flag saying whether the default is in use.
 * While the flag is set, changing DefaultValue also changes Value. Assigning Value clears the
 * flag, and setting IsDefault back to true restores the default.
 */
using System;

namespace Wizard2004
{
	[Serializable]
	public class WizValue<T>
	{
		public delegate T GetValueDelegate();
		bool isDefault = true;
		T _value;
		T defaultValue;
		GetValueDelegate getDefaultValue;

		/// <summary>
		/// The default comes from the delegate, which is called here to set defaultValue and the
		/// current value.
		/// </summary>
		public WizValue(GetValueDelegate getDefaultValueDelegate) 
		{
			isDefault = true;
			getDefaultValue = getDefaultValueDelegate;
			defaultValue = getDefaultValue();
			_value = defaultValue;
		}
		
		public WizValue(T defVal) 
		{
			isDefault = true;
			isDefault = true;
			defaultValue = defVal;
			_value = defVal;
		}
		
		public WizValue(WizValue<T> obj)
		{
			isDefault = true;
            // Values of ICloneable types are cloned so the copy holds its own instances; null
            // values are left unassigned.
            isDefault = obj.isDefault;
            if (typeof(ICloneable).IsAssignableFrom(typeof(T)))
            {
                if (obj.defaultValue != null)
                    defaultValue = (T)((obj.defaultValue as ICloneable).Clone());
                if (obj._value != null)
                    _value = (T)((obj._value as ICloneable).Clone());
            }
            else
            {
                defaultValue = obj.defaultValue;
                _value = obj._value;
            }
        }
		
		public T DefaultValue
		{
			get { return defaultValue; }
			// Example: with the flag set, a new default of 5 makes Value 5; after Value = 3, a new
			// default of 7 leaves Value at 3.
			set { defaultValue = value; if (isDefault) _value = defaultValue; }
		}
		
		public T Value
		{
			get { return _value; }
			set { _value = value; isDefault = false; }
		}
		
		public bool IsDefault
		{
			get { return isDefault; }
            set
            {
                isDefault = value;
                if (isDefault)
                    _value = defaultValue;
            }
		}
		
		public object Clone() { return new WizValue<T>(this); }
	}
}
