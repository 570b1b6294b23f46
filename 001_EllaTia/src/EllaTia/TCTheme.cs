/*
 * Describes, for the Xamarin.iOS binding generator, a native theme object derived from NSObject,
 * so that C# code can read and set its colors, bar and keyboard styles, image and string resources
 * through a generated proxy class. Every member carries an Export attribute naming the Objective-C
 * selector it calls. Property getters use that selector and setters use the matching set-prefixed
 * one. No logic runs in C#: each call goes straight to the native object.
 */
using System;
using System.Drawing;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;

namespace EllaTia
{
    /// <summary>
    /// BaseType makes the generated class subclass NSObject, so instances are reference-counted
    /// native objects that the runtime wraps.
    /// </summary>
    [BaseType (typeof (NSObject))]
    interface TCTheme
    {
        /// <summary>
        /// Binds the native copy selector but types the result as TCTheme, so callers get the
        /// duplicated theme without casting from NSObject.
        /// </summary>
        [Export ("copy")]
        TCTheme Copy ();

        /// <summary>
        /// Resolves an image by name through the native object, without a bundle argument; the
        /// overload below adds one.
        /// </summary>
        [Export ("imageNamed:")]
        UIImage ImageNamed (string img);

        /// <summary>
        /// Same lookup as the one-argument overload, but the caller passes the NSBundle to search,
        /// which lets images come from a bundle other than the default.
        /// </summary>
        [Export ("imageNamed:inBundle:")]
        UIImage ImageNamed (string img, NSBundle bundle);

        /// <summary>
        /// Maps a string to a string on the native side; the C# layer marshals both ends as
        /// NSString.
        /// </summary>
        [Export ("text:")]
        string Text (string txt);

        /// <summary>
        /// ArgumentSemantic.Assign declares the native property as assign, so the setter does not
        /// retain the UIColor; the caller must keep the color alive while the theme uses it. The
        /// same applies to every Assign object property below.
        /// </summary>
        [Export ("avatarPlaceholderColor", ArgumentSemantic.Assign)]
        UIColor AvatarPlaceholderColor { get; set; }

        [Export ("avatarPlaceholderTextBGColor", ArgumentSemantic.Assign)]
        UIColor AvatarPlaceholderTextBGColor { get; set; }

        [Export ("avatarPlaceholderTextBGImgColor", ArgumentSemantic.Assign)]
        UIColor AvatarPlaceholderTextBGImgColor { get; set; }

        [Export ("avatarPlaceholderTextColor", ArgumentSemantic.Assign)]
        UIColor AvatarPlaceholderTextColor { get; set; }

        [Export ("avatarPlaceholderTextImgColor", ArgumentSemantic.Assign)]
        UIColor AvatarPlaceholderTextImgColor { get; set; }

        [Export ("blackTextColor", ArgumentSemantic.Assign)]
        UIColor BlackTextColor { get; set; }

        /// <summary>
        /// An enum value, so Assign here only describes a plain scalar copy with no ownership
        /// involved.
        /// </summary>
        [Export ("blurEffectStyle", ArgumentSemantic.Assign)]
        UIBlurEffectStyle BlurEffectStyle { get; set; }

        [Export ("boxBGColor", ArgumentSemantic.Assign)]
        UIColor BoxBGColor { get; set; }

        [Export ("btnSelectedRedColor", ArgumentSemantic.Assign)]
        UIColor BtnSelectedRedColor { get; set; }

        [Export ("btnSelectedRedHighlightedColor", ArgumentSemantic.Assign)]
        UIColor BtnSelectedRedHighlightedColor { get; set; }

        [Export ("btnTextColor", ArgumentSemantic.Assign)]
        UIColor BtnTextColor { get; set; }

        [Export ("btnTextDisabledColor", ArgumentSemantic.Assign)]
        UIColor BtnTextDisabledColor { get; set; }

        [Export ("btnTextHighlightedColor", ArgumentSemantic.Assign)]
        UIColor BtnTextHighlightedColor { get; set; }

        [Export ("ccBGColor", ArgumentSemantic.Assign)]
        UIColor CcBGColor { get; set; }

        [Export ("ccBorderColor", ArgumentSemantic.Assign)]
        UIColor CcBorderColor { get; set; }

        [Export ("color", ArgumentSemantic.Assign)]
        UIColor Color { get; set; }

        [Export ("conferenceBGColor", ArgumentSemantic.Assign)]
        UIColor ConferenceBGColor { get; set; }

        /// <summary>
        /// A BOOL property marshalled as a C# bool; no semantic is given because none is needed for
        /// value types.
        /// </summary>
        [Export ("defaultTheme")]
        bool DefaultTheme { get; set; }

        [Export ("disabledControlColor", ArgumentSemantic.Assign)]
        UIColor DisabledControlColor { get; set; }

        [Export ("editFieldBGColor", ArgumentSemantic.Assign)]
        UIColor EditFieldBGColor { get; set; }

        [Export ("editFieldHintColor", ArgumentSemantic.Assign)]
        UIColor EditFieldHintColor { get; set; }

        [Export ("grayTextColor", ArgumentSemantic.Assign)]
        UIColor GrayTextColor { get; set; }

        [Export ("groupBGColor", ArgumentSemantic.Assign)]
        UIColor GroupBGColor { get; set; }

        [Export ("groupBGiPadColor", ArgumentSemantic.Assign)]
        UIColor GroupBGiPadColor { get; set; }

        [Export ("icon")]
        string Icon { get; set; }

        /// <summary>
        /// NSDate objects held with assign semantics, like the colors above.
        /// </summary>
        [Export ("imagesDate", ArgumentSemantic.Assign)]
        NSDate ImagesDate { get; set; }

        [Export ("imagesDateSaved", ArgumentSemantic.Assign)]
        NSDate ImagesDateSaved { get; set; }

        [Export ("imagesFile", ArgumentSemantic.Assign)]
        NSUrl ImagesFile { get; set; }

        /// <summary>
        /// A mutable array of NSString with assign semantics; changes made through the returned
        /// array affect the native object's array directly.
        /// </summary>
        [Export ("imagesFiles", ArgumentSemantic.Assign)]
        NSMutableArray<NSString> ImagesFiles { get; set; }

        /// <summary>
        /// nuint follows the platform word size, so on 64-bit devices it spans the full unsigned
        /// 64-bit range.
        /// </summary>
        [Export ("index")]
        nuint Index { get; set; }

        [Export ("indexi")]
        nuint Indexi { get; set; }

        [Export ("infoBGColor", ArgumentSemantic.Assign)]
        UIColor InfoBGColor { get; set; }

        [Export ("infoBorderColor", ArgumentSemantic.Assign)]
        UIColor InfoBorderColor { get; set; }

        [Export ("inviteBtnForGroupiPadColor", ArgumentSemantic.Assign)]
        UIColor InviteBtnForGroupiPadColor { get; set; }

        /// <summary>
        /// Keyboard and status bar styles are UIKit enums, stored as plain values.
        /// </summary>
        [Export ("keyboardAppearance", ArgumentSemantic.Assign)]
        UIKeyboardAppearance KeyboardAppearance { get; set; }

        [Export ("listArrowColor", ArgumentSemantic.Assign)]
        UIColor ListArrowColor { get; set; }

        [Export ("localizedName")]
        string LocalizedName { get; set; }

        [Export ("panelBGColor", ArgumentSemantic.Assign)]
        UIColor PanelBGColor { get; set; }

        [Export ("searchBarStyle", ArgumentSemantic.Assign)]
        UIBarStyle SearchBarStyle { get; set; }

        [Export ("statusBarStyle", ArgumentSemantic.Assign)]
        UIStatusBarStyle StatusBarStyle { get; set; }

        /// <summary>
        /// An untyped NSDictionary, so keys and values have to be cast when read.
        /// </summary>
        [Export ("strings", ArgumentSemantic.Assign)]
        NSDictionary Strings { get; set; }

        [Export ("tableBGColor", ArgumentSemantic.Assign)]
        UIColor TableBGColor { get; set; }

        [Export ("tableCellHighlightColor", ArgumentSemantic.Assign)]
        UIColor TableCellHighlightColor { get; set; }

        [Export ("tableCellOwnerBGColor", ArgumentSemantic.Assign)]
        UIColor TableCellOwnerBGColor { get; set; }

        [Export ("tableGroupBGColor", ArgumentSemantic.Assign)]
        UIColor TableGroupBGColor { get; set; }

        [Export ("tableSeparatorColor", ArgumentSemantic.Assign)]
        UIColor TableSeparatorColor { get; set; }

        [Export ("tintColor", ArgumentSemantic.Assign)]
        UIColor TintColor { get; set; }

        [Export ("windowBorder")]
        bool WindowBorder { get; set; }

        /// <summary>
        /// Color used together with the WindowBorder flag above; also assigned without being
        /// retained.
        /// </summary>
        [Export ("windowBorderColor", ArgumentSemantic.Assign)]
        UIColor WindowBorderColor { get; set; }
    }
}
