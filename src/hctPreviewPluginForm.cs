/*
 * Declares an internal callback that hands a Windows Forms window to its handler; warning 1591
 * (missing XML docs) is silenced.
 */
#pragma warning disable 1591

/// <summary>
/// The handler gets the form itself and returns nothing.
/// </summary>
internal delegate void progressFormDelegate(global::System.Windows.Forms.Form f);
