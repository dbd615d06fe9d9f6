using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Microsoft.Office.Interop.PowerPoint {
    /// <summary>
    /// Wrapper for COM interface PowerPoint.View.
    ///The View object represents the document view seen by the user when working with a particular object, such as a presentation, slide, notes page, or handout.
    ///
    ///You can return the type of view by using the Type property. 
    ///You can set the slide that is displayed in View by using the Slide property.
    ///</summary>
    [ComImport]
    [Guid("91493458-5A91-11CF-8700-00AA0060263B")]
    public interface View {
        /// <summary>
        /// Wrapper for COM property PowerPoint._View.Type.
        ///Returns a read-Only ppViewType value that represents the View object's view type.
        ///The value can be one of the PpViewType constants.
        /// </summary>
        [DispId(2003)]
        PpViewType Type {
            // The DispId on each accessor is what IDispatch callers use. Renumbering it sends the
            // call to another member of the COM object.
            [DispId(2003)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._View.Slide.
        ///Returns a Slide object that represents the current slide in an active presentation.
        /// </summary>
        [DispId(2006)]
        dynamic Slide {
            // The slide is marshalled as a plain IDispatch object, so callers cast it to a slide
            // interface themselves.
            [DispId(2006)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // The setter also takes an IDispatch object, and the view switches to that slide.
            [DispId(2006)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// Wrapper for COM method PowerPoint._View.GotoSlide.
        ///Moves the slide view to the slide whose index is specified.
        /// </summary>
        [DispId(2007)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GotoSlide([In] int Index, [In] Microsoft.Office.Core.MsoTriState ResetSlide = Microsoft.Office.Core.MsoTriState.msoTrue);
    }

    /// <summary>
    /// Wrapper for COM interface PowerPoint._Application.
    ///The Application object represents the entire Microsoft PowerPoint application. 
    ///It contains application level settings and options, and serves 
    ///as a container for all other objects in the object model.
    ///With the Application object, you can: 
    ///        *Open and close presentations by using the Presentations collection.
    ///        *Determine which presentation or window is active by using the ActivePresentation and ActiveWindow properties.
    ///        *Control the size and position of the application window.
    /// </summary>
    [ComImport]
    [Guid("91493442-5A91-11CF-8700-00AA0060263B")]
    [DefaultMember("Name")]
    public interface _Application {
        /// <summary>
        /// Wrapper for COM property PowerPoint._Application.Presentations.
        ///Returns a Presentations collection that represents all open presentations.
        /// </summary>
        [DispId(2001)]
        Presentations Presentations {
            // InternalCall with no body: the runtime forwards the call to the COM object. Every
            // accessor in these interfaces works this way.
            [DispId(2001)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Application.ActiveWindow.
        ///Returns a DocumentWindow object that represents the active window.
        /// </summary>
        [DispId(2004)]
        DocumentWindow ActiveWindow {
            // The DocumentWindow is returned as an interface pointer, not as IDispatch.
            [DispId(2004)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Application.ActivePresentation.
        ///Returns a Presentation object that represents the 
        ///presentation active in the PowerPoint window.
        /// </summary>
        [DispId(2005)]
        Presentation ActivePresentation {
            // The presentation is returned as an interface pointer.
            [DispId(2005)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Application.CommandBars.
        ///Returns a Office.CommandBars object that represents the command 
        ///bars in the Microsoft PowerPoint application.
        /// </summary>
        [DispId(2007)]
        Microsoft.Office.Core.CommandBars CommandBars {
            // The command bars come from the Office core library.
            [DispId(2007)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Application.Name.
        ///Returns the name of the application.
        /// </summary>
        [DispId(0)]
        string Name {
            // DispId 0 is the COM default member, which matches DefaultMember("Name") on the
            // interface.
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Application.Build.
        ///Returns the Microsoft PowerPoint build number.
        /// </summary>
        [DispId(2013)]
        string Build {
            // The build number is returned as a string, not as a number.
            [DispId(2013)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Application.Version.
        ///Returns the version of the currently running Microsoft PowerPoint application as a string.
        /// </summary>
        [DispId(2014)]
        string Version {
            // The version is a string as well, so compare it as text or parse it first.
            [DispId(2014)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Application.AddIns.
        ///Returns the AddIns collection.
        /// </summary>
        [DispId(2018)]
        AddIns AddIns {
            // The add-ins collection is returned as an interface pointer.
            [DispId(2018)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Application.Left.
        ///Returns the horizontal position, in points, of the application window relative to the left edge of the screen.
        /// </summary>
        [DispId(2025)]
        float Left {
            // Left, Top and Width are floats in points, not pixels.
            [DispId(2025)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // Setting this moves the application window.
            [DispId(2025)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Application.Top.
        ///Returns the vertical position, in points, of the application window relative to the top of the screen.
        /// </summary>
        [DispId(2026)]
        float Top {
            // Top is measured in points from the top of the screen.
            [DispId(2026)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // Setting this moves the window vertically.
            [DispId(2026)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Application.Width.
        ///Returns the width, in points, of the application window.
        /// </summary>
        [DispId(2027)]
        float Width {
            // Width is in points.
            [DispId(2027)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // Setting this resizes the application window.
            [DispId(2027)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Application.HWND.
        ///Returns a value that represents a handle (a unique number that Microsoft 
        ///Windows uses to identify the window, control, or object) for an open window.
        /// </summary>
        [DispId(2031)]
        int HWND {
            // The window handle comes back as a 32-bit int.
            [DispId(2031)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM method PowerPoint._Application.Activate.
        ///Activates the application window.
        /// </summary>
        [DispId(2033)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Activate();

        /// <summary>
        /// Wrapper for COM property PowerPoint._Application.COMAddIns.
        ///Returns the COMAddIns collection.
        /// </summary>
        [DispId(2035)]
        Microsoft.Office.Core.COMAddIns COMAddIns {
            // The COM add-ins collection is returned as an interface pointer.
            [DispId(2035)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Application.LanguageSettings.
        ///Returns a LanguageSettings object that represents the application language settings.
        /// </summary>
        [DispId(2038)]
        Microsoft.Office.Core.LanguageSettings LanguageSettings {
            // The language settings are returned as an interface pointer.
            [DispId(2038)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Uses the tri-state enum rather than bool, so set it with the enum's true or false
        /// member.
        /// </summary>
        [DispId(0x7ee)]
        Microsoft.Office.Core.MsoTriState Visible { [DispId(0x7ee), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x7ee), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
    }

    /// <summary>
    /// Wrapper for COM interface PowerPoint._Presentation.
    ///The Presentation object represents a Microsoft PowerPoint presentation and 
    ///is a member of the Presentations collection.
    ///
    ///The Presentations collection contains all open PowerPoint presentations. 
    ///</summary>
    [ComImport]
    [Guid("9149349D-5A91-11CF-8700-00AA0060263B")]
    public interface _Presentation {
        /// <summary>
        /// Wrapper for COM property PowerPoint._Presentation.Application.
        ///Returns the Application object that represents PowerPoint.
        /// </summary>
        [DispId(2001)]
        Application Application {
            // This gives the owning application, so code can get from a presentation back to the
            // host.
            [DispId(2001)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Presentation.SlideMaster.
        ///Returns a Master object that represents the slide master in the specified presentation.
        /// </summary>
        [DispId(2003)]
        Master SlideMaster {
            // The slide master is returned as an interface pointer.
            [DispId(2003)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Presentation.TemplateName.
        ///Returns a read-only string value that represents the design template 
        ///currently applied to the slides.
        /// </summary>
        [DispId(2008)]
        string TemplateName {
            // TemplateName is read-only. There is no setter here.
            [DispId(2008)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Presentation.Slides.
        ///Returns a Slides object that represents all the slides in the specified presentation.
        /// </summary>
        [DispId(2011)]
        Slides Slides {
            // The slides collection is returned as an interface pointer.
            [DispId(2011)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Presentation.Windows.
        ///Returns a DocumentWindows collection that represents the document windows 
        ///associated with the presentation.
        /// </summary>
        [DispId(2017)]
        DocumentWindows Windows {
            // These are all document windows showing this presentation, which can be more than
            // one.
            [DispId(2017)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Presentation.Tags.
        ///Returns a Tags object that represents the collection of custom tags and accompanying values 
        ///associated with an object.
        /// </summary>
        [DispId(2018)]
        Tags Tags {
            // Tags hold the custom name/value pairs kept with the presentation.
            [DispId(2018)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Presentation.FullName.
        ///Returns the name of the presentation, including a fully qualified path.
        /// </summary>
        [DispId(2024)]
        string FullName {
            // FullName includes the path. Name below does not.
            [DispId(2024)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Presentation.Name.
        ///Returns a string value that represents the name of the presentation, including its file name extension.
        /// </summary>
        [DispId(2025)]
        string Name {
            // The name with its file extension.
            [DispId(2025)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM property PowerPoint._Presentation.Path.
        ///Returns a read-only string value that represents the path to the specified presentation's container.
        /// </summary>
        [DispId(2026)]
        string Path {
            // The folder only, without the file name.
            [DispId(2026)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Wrapper for COM method PowerPoint._Presentation.Save.
        ///Saves the presentation.
        /// </summary>
        [DispId(2035)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();

        /// <summary>
        /// Wrapper for COM method PowerPoint._Presentation.SaveCopyAs.
        ///Save a copy of the presentation. the active presentation is not affected by this method.
        ///EmbedTrueTypeFonts : Specifies whether the fonts used in the presentation are saved with the presentation.
        /// </summary>
        [DispId(2037)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveCopyAs([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [In] PpSaveAsFileType FileFormat = PpSaveAsFileType.ppSaveAsDefault, [In] Microsoft.Office.Core.MsoTriState EmbedTrueTypeFonts = Microsoft.Office.Core.MsoTriState.msoTriStateMixed);

        /// <summary>
        /// Wrapper for COM method PowerPoint._Presentation.Close.
        ///Closes the specified presentation.
        /// </summary>
        [DispId(2039)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();

        /// <summary>
        /// Wrapper for COM property PowerPoint._Presentation.DefaultLanguageID.
        ///Returns or sets a read/write MsoLanguageID value representing the default language for the presentation. The value can be any MsoLanguageID constant.
        /// </summary>
        [DispId(2050)]
        Microsoft.Office.Core.MsoLanguageID DefaultLanguageID {
            // Read and written as an MsoLanguageID value.
            [DispId(2050)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // Setting this changes the default language for the whole presentation.
            [DispId(2050)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }

}
