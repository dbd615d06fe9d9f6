/*
 * Holds a bullet's text and font family together with a custom flag and two indentation values. It
 * can be built from a Bullet, copied through the copy constructor or Clone, and turned back into a
 * Bullet through the Bullet property. Only Text and FontFamily pass between the two types.
 * IsCustom and the indentations exist only on this class.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Wizard2004;
namespace NewGantt
{
    /// <summary>
    /// Extends Bullets to support indentation (left align)
    /// This class supports the Bullet class
    /// </summary>

    public partial class BulletEx
    {
        /// <summary>
        /// Only Text and FontFamily are taken from the bullet, so IsCustom stays false and both
        /// indentations stay 0 until they are set.
        /// </summary>
        public BulletEx(Bullet bullet)
        {
            m_Text = bullet.Text;
            m_FontFamily = bullet.FontFamily;
        }

        /// <summary>
        /// Copies all five fields, so the copy can be changed without touching the source; the
        /// string fields share their instances, which strings allow since they cannot change.
        /// </summary>
        public BulletEx(BulletEx src)
        {
            m_Text = src.m_Text;
            m_FontFamily = src.m_FontFamily;
            m_IsCustom = src.m_IsCustom;
            m_Identation = src.m_Identation;
            m_TextIndentation = src.m_TextIndentation;
        }

        // ======= Methods ==========
        #region Methods

        /// <summary>
        /// Returns copy
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BulletEx Clone()
        {
            // Clone depends on the copy constructor, so a field added to the class must also be
            // copied there or clones will lose it.
            return new BulletEx(this);
        }

        //*******************************************
        public Bullet Bullet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A new Bullet is built on each read from Text and FontFamily alone, so new
                // BulletEx(b).Bullet keeps only those two values and drops IsCustom and both
                // indentations.
                return new Bullet(Text, FontFamily);
            }
        }
        #endregion Methods

        #region Data Members

        string m_Text;
        string m_FontFamily;
        bool m_IsCustom;
        float m_Identation;
        /// <summary>
        /// Neither indentation is checked when set, so any float, including a negative one, is
        /// stored as given.
        /// </summary>
        float m_TextIndentation;

        [DefaultValue((string)null)]
        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Text;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Text = value;
            }
        }
        [DefaultValue((string)null)]
        public string FontFamily
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FontFamily;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FontFamily = value;
            }
        }
        [DefaultValue((string)null)]
        public bool IsCustom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_IsCustom;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_IsCustom = value;
            }
        }
        [DefaultValue((string)null)]
        public float Identation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Identation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Identation = value;
            }
        }
        [DefaultValue((string)null)]
        public float TextIndentation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TextIndentation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TextIndentation = value;
            }
        }
        #endregion Data Members
    }
}
