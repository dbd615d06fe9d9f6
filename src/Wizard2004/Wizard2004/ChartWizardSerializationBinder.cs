using System;
using System.Runtime.Serialization;

/// <summary>
/// Binds the types of a saved chart: a type of the program is found by its name in this assembly,
/// whatever assembly name the chart was saved with; any other type as saved.
/// </summary>
public sealed class ChartWizardSerializationBinder : SerializationBinder
{
    public override Type BindToType(string assemblyName, string typeName)
    {
        Type type = typeof(ChartWizardSerializationBinder).Assembly.GetType(typeName);
        return type ?? Type.GetType(typeName + ", " + assemblyName);
    }
}
