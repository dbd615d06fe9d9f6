/*
 * Abstract stacked form of the vertical cluster bar chart policy that keeps no state of its own.
 * Its constructors pass straight to the base. Serialization adds one extra entry holding 0,
 * equality defers to the base comparison, and automatic annotation is reported as unsupported.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Wizard2004
{
    [Serializable()]
    public abstract class StackedClusterBarChartPolicy : VerticalClusterBarChartPolicy,
        ISupportAutomaticAnnotation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StackedClusterBarChartPolicy()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected StackedClusterBarChartPolicy(StackedClusterBarChartPolicy cp) : base((VerticalClusterBarChartPolicy)cp)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StackedClusterBarChartPolicy(SerializationInfo info, StreamingContext content) : base(info, content)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void GetObjectData(SerializationInfo info, StreamingContext content)
        {
            try
            {
                base.GetObjectData(info, content);

                // The extra entry is written after all base entries and holds the constant 0, not
                // a field value.
                info.AddValue(
                    T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(273400),
                    0
                );
            }
            catch (SerializationException exc)
            {
                throw exc;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EqualsTo(object obj)
        {
            using (new EqLogger(typeof(StackedClusterBarChartPolicy)))
            {
                // The result returned is read from EqLogger.LastResult after the using scope ends,
                // not taken from the base call directly.
                EqLogger.BaseResult = base.EqualsTo(obj);
            }
            return EqLogger.LastResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SupportAutomaticAnnotation() { return false; }
    }
}
