using System;
using UIKit;
using Foundation;
using ObjCRuntime;
using AVFoundation;
using CoreGraphics;
namespace EllaTia
{
	// @interface TCSDK : NSObject
	[BaseType(typeof(NSObject))]
	interface TCSDK
	{
		// @property (nonatomic, weak) NSObject<TCWindowsDelegate> * _Nullable windowsDelegate;
		[NullAllowed, Export("windowsDelegate", ArgumentSemantic.Weak)]
		NSObject WeakWindowsDelegate { get; set; }

		/// <summary>
		/// Typed view over WeakWindowsDelegate, so both names read and write the same native slot.
		/// The native side keeps the delegate weakly, so an object assigned only here can be
		/// collected and the callbacks stop with no error; the caller must hold its own strong
		/// reference for as long as the callbacks are wanted. Assigning an object that does not
		/// implement TCWindowsDelegate through the weak property makes this getter's cast fail.
		/// </summary>
		[Wrap("WeakWindowsDelegate")]
		[NullAllowed]
		TCWindowsDelegate WindowsDelegate { get; set; }

		// @property (nonatomic, weak) NSObject<TCConfControlsDelegate> * _Nullable confControlsDelegate;
		[NullAllowed, Export("confControlsDelegate", ArgumentSemantic.Weak)]
		NSObject WeakConfControlsDelegate { get; set; }

		/// <summary>
		/// Same weak pattern as WindowsDelegate: the SDK does not keep the conference-controls
		/// delegate alive, so the app must hold a reference to it. A null assignment is permitted,
		/// matching the nullable native property.
		/// </summary>
		[Wrap("WeakConfControlsDelegate")]
		[NullAllowed]
		TCConfControlsDelegate ConfControlsDelegate { get; set; }

		// @property (nonatomic) BOOL hideSelfViewButtonsInSmallSize;
		[Export("hideSelfViewButtonsInSmallSize")]
		bool HideSelfViewButtonsInSmallSize { get; set; }

		// -(instancetype _Nonnull)initWithViewController:(UIViewController * _Nonnull)vc forServer:(NSString * _Nonnull)serverIP confCustomControlsImages:(NSDictionary<NSString *,UIImage *> * _Nullable)aCustomConfControlsImages;
		[Export("initWithViewController:forServer:confCustomControlsImages:")]
		IntPtr Constructor(UIViewController vc, string serverIP, [NullAllowed] NSDictionary aCustomConfControlsImages);

		// -(instancetype _Nonnull)initWithViewController:(UIViewController * _Nonnull)vc forServer:(NSString * _Nonnull)serverIP confCustomControlsImages:(NSDictionary<NSString *,UIImage *> * _Nullable)aCustomConfControlsImages directConnection:(BOOL)aDirectConnection;
		[Export("initWithViewController:forServer:confCustomControlsImages:directConnection:")]
		IntPtr Constructor(UIViewController vc, string serverIP, [NullAllowed] NSDictionary aCustomConfControlsImages, bool aDirectConnection);

		// @property (nonatomic) UIView * _Nonnull xview;
		[Export("xview", ArgumentSemantic.Assign)]
		UIView Xview { get; set; }

		// @property (nonatomic) UIView * _Nonnull xsview;
		[Export("xsview", ArgumentSemantic.Assign)]
		UIView Xsview { get; set; }

		// -(void)start;
		[Export("start")]
		void Start();

		// -(void)startWithServersList:(NSString * _Nonnull)serversList;
		[Export("startWithServersList:")]
		void StartWithServersList(string serversList);

		// -(void)stop;
		[Export("stop")]
		void Stop();

		// -(BOOL)isStarted;
		[Export("isStarted")]
		bool IsStarted();

		// -(BOOL)isLoggedIn;
		[Export("isLoggedIn")]
		bool IsLoggedIn();

		// -(BOOL)isInConference;
		[Export("isInConference")]
		bool IsInConference();

		// -(NSBundle * _Nonnull)resources;
		// -(void)setResources:(NSBundle * _Nonnull)value;
		[Export("resources", ArgumentSemantic.Assign)]
		NSBundle Resources { get; set; }

		// -(BOOL)microphoneMuted;
		[Export("microphoneMuted")]
		bool MicrophoneMuted();

		// -(BOOL)cameraMuted;
		[Export("cameraMuted")]
		bool CameraMuted();

		// -(int)getInputMaxBitrate;
		[Export("getInputMaxBitrate")]
		int GetInputMaxBitrate();

		// -(void)setInputMaxBitrate:(int)br;
		[Export("setInputMaxBitrate:")]
		void SetInputMaxBitrate(int br);

		// -(int)getOutputMaxBitrate;
		[Export("getOutputMaxBitrate")]
		int GetOutputMaxBitrate();

		// -(void)setOutputMaxBitrate:(int)br;
		[Export("setOutputMaxBitrate:")]
		void SetOutputMaxBitrate(int br);

		// -(BOOL)acceptCall:(BOOL)accept;
		[Export("acceptCall:")]
		bool AcceptCall(bool accept);

		// -(void)acceptRecord:(BOOL)accept forUser:(NSString * _Nonnull)userID;
		[Export("acceptRecord:forUser:")]
		void AcceptRecord(bool accept, string userID);

		// -(BOOL)sendChatMessage:(NSString * _Nonnull)userID :(NSString * _Nonnull)message;
		[Export("sendChatMessage::")]
		bool SendChatMessage(string userID, string message);

		// -(void)setNewExtraButtons:(NSArray<TCSDKExtraButton *> * _Nullable)btns;
		[Export("setNewExtraButtons:")]
		void SetNewExtraButtons([NullAllowed] TCSDKExtraButton[] btns);

		// -(void)scheduleLoginAs:(NSString * _Nonnull)login password:(NSString * _Nonnull)pwd encryptPassword:(BOOL)encryptPassword andCallTo:(NSString * _Nonnull)callToUser autoClose:(BOOL)autoClose loginTemp:(BOOL)loginTemp loginForce:(BOOL)loginForce domain:(NSString * _Nonnull)domain serversList:(NSString * _Nonnull)serversList isPublic:(BOOL)isPublic;
		[Export("scheduleLoginAs:password:encryptPassword:andCallTo:autoClose:loginTemp:loginForce:domain:serversList:isPublic:")]
		void ScheduleLoginAs(string login, string pwd, bool encryptPassword, string callToUser, bool autoClose, bool loginTemp, bool loginForce, string domain, string serversList, bool isPublic);

		// -(BOOL)loginAs:(NSString * _Nonnull)user password:(NSString * _Nonnull)pwd encryptPassword:(BOOL)encryptPassword enableAutoLogin:(BOOL)enableAutoLogin;
		[Export("loginAs:password:encryptPassword:enableAutoLogin:")]
		bool LoginAs(string user, string pwd, bool encryptPassword, bool enableAutoLogin);

		// -(BOOL)callTo:(NSString * _Nonnull)user;
		[Export("callTo:")]
		bool CallTo(string user);

		// -(BOOL)hangup:(BOOL)forAll;
		[Export("hangup:")]
		bool Hangup(bool forAll);

		// -(BOOL)logout;
		[Export("logout")]
		bool Logout();

		// -(void)parseProtocolLink:(NSString * _Nullable)cmd;
		[Export("parseProtocolLink:")]
		void ParseProtocolLink([NullAllowed] string cmd);

		// -(BOOL)joinConf:(NSString * _Nonnull)conf_ID;
		[Export("joinConf:")]
		bool JoinConf(string conf_ID);

		// -(NSString * _Nonnull)getMyId;
		[Export("getMyId")]
		string MyId();

		// -(NSString * _Nonnull)getMyName;
		[Export("getMyName")]
		string MyName();

		// -(void)muteCamera:(BOOL)mute;
		[Export("muteCamera:")]
		void MuteCamera(bool mute);

		// -(void)muteMicrophone:(BOOL)mute;
		[Export("muteMicrophone:")]
		void MuteMicrophone(bool mute);

		// -(BOOL)isConnectedToServer;
		[Export("isConnectedToServer")]
		bool IsConnectedToServer();

		// -(TCSDKUserPresStatus)getUserStatus:(NSString * _Nonnull)user;
		[Export("getUserStatus:")]
		TCSDKUserPresStatus GetUserStatus(string user);

		// -(AVCaptureSession * _Nonnull)getAVCaptureSession;
		[Export("getAVCaptureSession")]
		AVCaptureSession AVCaptureSession { get; }

		// -(void)useCustomTheme:(TCTheme * _Nonnull)theme;
		[Export("useCustomTheme:")]
		void UseCustomTheme(TCTheme theme);

		// -(TCTheme * _Nonnull)getActiveTheme;
		[Export("getActiveTheme")]
		TCTheme GetActiveTheme();

		// -(TCTheme * _Nonnull)getDefaultTheme;
		[Export("getDefaultTheme")]
		TCTheme GetDefaultTheme();

		// -(void)useDefaultTheme;
		[Export("useDefaultTheme")]
		void UseDefaultTheme();

		// -(void)rearrangeReceivers;
		[Export("rearrangeReceivers")]
		void RearrangeReceivers();

		// -(void)orientationDidChangeTo:(UIInterfaceOrientation)toOrientation;
		[Export("orientationDidChangeTo:")]
		void OrientationDidChangeTo(UIInterfaceOrientation toOrientation);

		// -(void)orientationWillChangeTo:(UIInterfaceOrientation)toOrientation;
		[Export("orientationWillChangeTo:")]
		void OrientationWillChangeTo(UIInterfaceOrientation toOrientation);

		// -(void)onServerStatus:(void (^ _Nonnull)(BOOL, NSString * _Nonnull, NSInteger))callback;
		[Export("onServerStatus:")]
		void OnServerStatus(Action<bool, NSString, nint> callback);

		// -(void)onLogin:(void (^ _Nonnull)(BOOL, NSString * _Nonnull))callback;
		[Export("onLogin:")]
		void OnLogin(Action<bool, NSString> callback);

		// -(void)onLogout:(void (^ _Nonnull)(void))callback;
		[Export("onLogout:")]
		void OnLogout(Action callback);

		// -(void)onStateChanged:(void (^ _Nonnull)(void))callback;
		[Export("onStateChanged:")]
		void OnStateChanged(Action callback);

		// -(void)onConferenceStart:(void (^ _Nonnull)(void))callback;
		[Export("onConferenceStart:")]
		void OnConferenceStart(Action callback);

		// -(void)onConferenceEnd:(void (^ _Nonnull)(void))callback;
		[Export("onConferenceEnd:")]
		void OnConferenceEnd(Action callback);

		// -(void)onInvite:(void (^ _Nonnull)(NSString * _Nonnull, NSString * _Nonnull))callback;
		[Export("onInvite:")]
		void OnInvite(Action<NSString, NSString> callback);

		// -(void)onRecordRequest:(void (^ _Nonnull)(NSString * _Nonnull, NSString * _Nonnull))callback;
		[Export("onRecordRequest:")]
		void OnRecordRequest(Action<NSString, NSString> callback);

		// -(void)onAccept:(void (^ _Nonnull)(NSString * _Nonnull, NSString * _Nonnull))callback;
		[Export("onAccept:")]
		void OnAccept(Action<NSString, NSString> callback);

		// -(void)onReject:(void (^ _Nonnull)(NSString * _Nonnull, NSString * _Nonnull))callback;
		[Export("onReject:")]
		void OnReject(Action<NSString, NSString> callback);

		// -(void)onRejectTimeOut:(void (^ _Nonnull)(NSString * _Nonnull, NSString * _Nonnull))callback;
		[Export("onRejectTimeOut:")]
		void OnRejectTimeOut(Action<NSString, NSString> callback);

		// -(void)onUserStatusUpdate:(void (^ _Nonnull)(NSString * _Nonnull, TCSDKUserPresStatus))callback;
		[Export("onUserStatusUpdate:")]
		void OnUserStatusUpdate(Action<NSString, TCSDKUserPresStatus> callback);

		// -(void)onChatMessageReceived:(void (^ _Nonnull)(NSString * _Nonnull, NSString * _Nonnull, NSString * _Nonnull, NSString * _Nonnull))callback;
		[Export("onChatMessageReceived:")]
		void OnChatMessageReceived(Action<NSString, NSString, NSString, NSString> callback);

		// -(void)presentViewController:(UIViewController * _Nonnull)vc animated:(BOOL)animated sender:(NSObject * _Nullable)sender completionHandler:(void (^ _Nullable)(void))completionHandler;
		[Export("presentViewController:animated:sender:completionHandler:")]
		void PresentViewController(UIViewController vc, bool animated, [NullAllowed] NSObject sender, [NullAllowed] Action completionHandler);
	}
}
