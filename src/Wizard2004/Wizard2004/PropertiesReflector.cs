/*
 * Copies public property values between two objects by matching property names through reflection.
 * The optional layout flag picks properties by whether either side is marked with
 * ViewLayoutAttribute. This lets layout and data values be copied in separate passes.
 */
namespace Wizard2004
{
    using System.Reflection;

    public static class PropertiesReflector
    {
        public static void GetFrom(this object dst, object src, bool? layout = null)
        {
            var dstType = dst.GetType();
            var srcType = src.GetType();
            foreach (var dstProp in dstType.GetProperties())
            {
                if (dstProp.SetMethod == null)
                {
                    continue;
                }
                var srcProp = srcType.GetProperty(dstProp.Name);
                // With layout null every matched pair is copied. True copies a pair only when
                // either side has ViewLayoutAttribute, and false only when neither side has it.
                if (srcProp != null &&
                    srcProp.GetMethod != null &&
                    (!layout.HasValue ||
                        (layout.Value && (dstProp.GetCustomAttribute<ViewLayoutAttribute>() != null || srcProp.GetCustomAttribute<ViewLayoutAttribute>() != null)) ||
                        (!layout.Value && dstProp.GetCustomAttribute<ViewLayoutAttribute>() == null && srcProp.GetCustomAttribute<ViewLayoutAttribute>() == null)))
                {
                    // Failures on one property are ignored, and copying goes on with the remaining
                    // properties.
                    try
                    {
                        var value = srcProp.GetValue(src);
                        dstProp.SetValue(dst, value);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
