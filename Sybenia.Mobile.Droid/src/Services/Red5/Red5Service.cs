/*
 * Manages one live video session with the streaming SDK inside an Android view: it publishes the
 * device camera and microphone, or plays a remote stream. InitializeConfiguration stores the
 * settings and builds the shared SDK configuration. SetRootView supplies the ViewGroup and context
 * that Publish and Subscribe need. ExecuteStreamAsync routes each request to Publish, Subscribe,
 * Reconnect or teardown. SDK connection events come back through OnConnectionEvent, which updates
 * IsConnected and CurrentStreamState and raises LiveStreamStateChanged. Teardown runs Stop,
 * DisposeRed5 and then clears the fields on the UI thread, and Dispose awaits that work through a
 * TaskCompletionSource.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Com.Garrefen.Streaming;
using Com.Garrefen.Streaming.Config;
using Com.Garrefen.Streaming.Event;
using Com.Garrefen.Streaming.Media;
using Com.Garrefen.Streaming.Source;
using Com.Garrefen.Streaming.View;
using Sybenia.Mobile.Core.Helpers;
using Sybenia.Mobile.Core.ServicesPlatform.DeviceInfo;
using Sybenia.Mobile.Core.Services.Streaming.Red5;
using Sybenia.Mobile.Core.ServicesPlatform.LiveStream;
using X.Forms.Core.Framework;

namespace Sybenia.Mobile.Droid.Services.Red5
{
	/// <summary>
	/// A service that is used to ensure the Red5 SDK camera device access
	/// continues on configuration changes and app navigation.
	/// </summary>
	public class Red5Service : Java.Lang.Object,
							   IRed5Service,
							   ILiveStream
	{
		/// <summary>
		/// Error texts are compared for exact equality with the Message of an SDK Error event; a
		/// match passes the same text to NotifyStreamUnPublish.
		/// </summary>
		private const string CONNECTION_REFUSED = "connection refused";
		private const string CONNECTION_TIMED_OUT = "connection timed out";
		private const string BAD_REQUEST = "Received 400: RTSP/1.0 400 Bad Request";

		/// <summary>
		/// NetStatus messages are trimmed, then matched against these and mapped to a StreamState
		/// in OnConnectionEvent.
		/// </summary>
		private const string PUBLISH_NOTIFY = "NetStream.Play.PublishNotify";
		private const string UNPUBLISH_NOTIFY = "NetStream.Play.UnpublishNotify";
		private const string STREAN_DRY = "NetStream.Play.StreamDry";
		private const string INSUFFICIENT_AUDIO = "NetStream.Play.InSufficientBW.Audio";
		private const string INSUFFICIENT_VIDEO = "NetStream.Play.InSufficientBW.Video";
		private const string ONE_PLUS = "oneplus";

		private ViewGroup RootView;
		/// <summary>
		/// Last role chosen through ExecuteStreamAsync, either Publish or Subscribe. Teardown never
		/// resets it, unlike CurrentStreamBehaviorState, so Reconnect and WentOnForeground can
		/// restore it.
		/// </summary>
		private StreamBehaviorType roleType;
		private readonly IDeviceInfoService deviceInfo;

		private Red5Connection mSettingsConnection;
		private Red5Video mSettingsVideo;
		private Red5Camera mSettingsCamera;
		int preferredFps;
		/// <summary>
		/// Holds the streamId of every ExecuteStreamAsync call, including Stop. After a Stop with
		/// no id, WentOnForeground reconnects with null, so Reconnect only tears down.
		/// </summary>
		private string currentStreamId;

		private Context mContext;
		private R5Configuration mRed5Configuration; // R5Configuration
		private R5Stream mRed5Stream; // The R5Stream
		private R5Camera mRed5Camera; // The android device's camera	
		private R5Microphone mRed5Micro;
		private R5VideoView mRed5VideoView; // The R5VideoView that is used to show video
		private R5AdaptiveBitrateController mRed5Adaptive;
		private Com.Garrefen.Streaming.R5Stream.RecordType recordType;

		public bool IsConnected { get; private set; }
		public StreamState CurrentStreamState { get; private set; }
		public StreamBehaviorType CurrentStreamBehaviorState { get; private set; }

		public event EventHandler<StreamStateChangedArgs> LiveStreamStateChanged;
		public event EventHandler<CameraType> CameraFlipping;
		public event EventHandler<CameraType> CameraFlipped;

		public Red5Service()
		{
			deviceInfo = FabIoC.Service<IDeviceInfoService>();
		}

		public void InitializeConfiguration(
			Red5Connection connection, Red5Video video, Red5Camera camera)
		{
			mSettingsConnection = connection;
			mSettingsVideo = video;
			mSettingsCamera = camera;
			// SaveVideo true gives Append and false gives Live; Publish passes this value to the
			// SDK.
			recordType = mSettingsConnection.SaveVideo ? R5Stream.RecordType.Append : R5Stream.RecordType.Live;

			// Every stream built later by CreateR5Stream shares this RTSP configuration, so this
			// method must run before Publish or Subscribe.
			mRed5Configuration = new R5Configuration
				(R5StreamProtocol.Rtsp,
				connection.Host,
				connection.Port,
				connection.ContextName)
			{
				LicenseKey = connection.LicenseKey,
				BundleID = connection.BundleId,
				BufferTime = video.BufferTime,
				StreamBufferTime = video.StreamBufferTime
			};

			preferredFps = video.FPSViewPreffered;
		}

		public void StartListeningConnectionType()
		{
		}

		public void StopListeningConnectionType()
		{
		}

		public void SetRootView(object rootView)
		{
			Logger.DebugLogAsync(
				$"{nameof(Red5Service)}.{nameof(SetRootView)} Started");

			// Any argument that is not a ViewGroup is ignored, and the previous RootView and
			// context stay in place.
			if (rootView is ViewGroup viewGroupRootView)
			{
				// The context is later cast to MainActivity to reach the UI thread and the display
				// rotation.
				mContext = viewGroupRootView.Context;
				RootView = viewGroupRootView;
			}

			Logger.DebugLogAsync(
				$"{nameof(Red5Service)}.{nameof(SetRootView)} Finished");
		}

		public void RemoveRootView()
		{
			// With these cleared, Publish and Subscribe return early, and Dispose runs teardown
			// inline rather than on the UI thread.
			mContext = null;
			RootView = null;
		}

		public async Task SwapCameraAsync()
		{
			await Logger.DebugLogAsync(">>> SwapCameraAsync!!!");
			// Only a publishing stream has an R5Camera as its video source; otherwise listeners
			// receive CameraType.Unknown and nothing switches.
			if (mRed5Stream?.VideoSource is R5Camera camera)
			{
				CameraManager.Instance.Switch
					(camera, ((MainActivity)mContext).WindowManager.DefaultDisplay.Rotation);
				CameraFlipped?.Invoke(this, CameraManager.Instance.Status);
			}
			else
				CameraFlipped?.Invoke(this, CameraType.Unknown);
		}

		public void ChangeCameraType(CameraType cameraType)
		{
			FabHelper.NoAwait(Logger.DebugLogAsync(">>> ChangeCameraType!!!"));
			if (mRed5Stream?.VideoSource is R5Camera camera)
			{
				// CameraFlipping is raised before any check, so every call with a camera source
				// yields a Flipping then a Flipped event.
				CameraFlipping?.Invoke(this, cameraType);
				var isFrontFace = CameraManager.Instance.Status == CameraType.FrontFace;
				// A request that matches the current facing opens no camera and reports None. For
				// example, Status FrontFace with a FrontFace request gives None. Any status other
				// than FrontFace counts as back-facing, so a BackFace request is then skipped as
				// well.
				if ((isFrontFace && cameraType == CameraType.FrontFace) ||
					(!isFrontFace && cameraType == CameraType.BackFace))
				{
					CameraFlipped?.Invoke(this, CameraType.None);
					return;
				}

				if (cameraType == CameraType.BackFace)
				{
					// The open camera is closed before the other facing is opened, so only one
					// device is held at a time.
					CameraManager.Instance.Close();
					camera.Camera = CameraManager.Instance.GetCamera(Android.Hardware.CameraFacing.Back, mContext);
				}
				if (cameraType == CameraType.FrontFace)
				{
					CameraManager.Instance.Close();
					camera.Camera = CameraManager.Instance.GetCamera(Android.Hardware.CameraFacing.Front, mContext);
				}
				CameraFlipped?.Invoke(this, cameraType);
			}
			else
				CameraFlipped?.Invoke(this, CameraType.Unknown);
		}

		public async Task ExecuteStreamAsync(StreamBehaviorType type, string streamId = null)
		{
			await Logger.DebugLogAsync(">>> ExecuteStreamAsync!!!");

			currentStreamId = streamId;
			switch (type)
			{
				case StreamBehaviorType.Publish:
					// Only Publish and Subscribe record a role; Reconnect and Stop leave roleType
					// unchanged.
					roleType = type;
					Publish(streamId);
					break;
				case StreamBehaviorType.Subscribe:
					roleType = type;
					Subscribe(streamId);
					break;
				case StreamBehaviorType.Reconnect:
					// Reconnect reads CurrentStreamBehaviorState before teardown to choose what to
					// restart. Restoring it from roleType lets a reconnect after a background
					// teardown, which reset the state to None, still resume the last role.
					CurrentStreamBehaviorState = roleType;
					Reconnect(streamId);
					break;
				case StreamBehaviorType.Stop:
					await Dispose();
					await Logger.DebugLogAsync($"{nameof(Red5Service)}.{nameof(ExecuteStreamAsync)}.Stop: Stopped");
					break;
				default:
					break;
			}
		}

		public void OnLayout(bool changed, int l, int t, int r, int b)
		{
			// Converts the absolute bounds into a size that fills the parent. For example, l=10
			// and r=310 give a width of 300 at x 0.
			mRed5VideoView?.Layout(0, 0, r - l, b - t);
		}

		public void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			mRed5VideoView?.Measure(widthMeasureSpec, heightMeasureSpec);
		}

		/// <summary>
		/// Runs as async void, so the caller does not wait for teardown to finish.
		/// </summary>
		public async void WentOnBackground()
		{
			await Dispose();
		}

		public void WentOnForeground()
		{
			// As ExecuteStreamAsync's Reconnect: the last role chosen comes back, since going to the
			// background cleared CurrentStreamBehaviorState.
			CurrentStreamBehaviorState = roleType;
			Reconnect(currentStreamId);
		}

		private void Publish(string streamName)
		{
			Logger.DebugLogAsync(">>> Publish!!!");

			// Publishing needs a root view that has a context; without one, the call does nothing
			// and the state is unchanged.
			if (RootView == null || RootView?.Context == null)
				return;

			// An existing stream is reused; one is created only after teardown or on first use.
			if (mRed5Stream == null)
			{
				mRed5Stream = CreateR5Stream(enableSampleRate: true);
			}

			CameraManager.Instance.Close();
			// Reopens the facing CameraManager last recorded, so a publish after a flip keeps the
			// chosen camera.
			var cam = CameraManager.Instance.GetCamera(
				CameraManager.Instance.CameraFacing, mContext);

			// A missing camera stops the publish after the stream exists, and
			// CurrentStreamBehaviorState stays as it was.
			if (cam == null)
			{
				PrintConsoleHelper.PrintConsole($"Can't find Camera. Publish {streamName} rejected.");
				return;
			}

			var red5Camera = mRed5Camera = new R5Camera(cam, mSettingsCamera.Width, mSettingsCamera.Height)
			{
				Orientation = CameraManager.Instance.CamOrientation,
				Framerate = preferredFps,
				Bitrate = mSettingsCamera.Bitrate
			};

			mRed5Stream.AttachCamera(red5Camera);

			var red5Micro = mRed5Micro = new R5Microphone
			{
				BitRate = mSettingsVideo.AudioBitrate
			};
			mRed5Stream.AttachMic(red5Micro);

			// The controller is created once and reused, until DestroyRed5 clears it and the next
			// publish makes a new one.
			if (mSettingsVideo.AdaptiveBitrate)
			{
				if (mRed5Adaptive == null)
				{
					mRed5Adaptive = new R5AdaptiveBitrateController();
				}
				mRed5Adaptive.AttachStream(mRed5Stream);
			}

			// Add the R5VideoView to the layout, and connect the R5Stream to it
			if (mRed5VideoView == null && mContext != null)
			{
				mRed5VideoView = CreateR5VideoView(mRed5Stream);
			}

			// The stream is published before the camera preview starts.
			mRed5Stream.Publish(streamName, recordType);

			cam.StartPreview();
			// Set only when every step above succeeded; each early return leaves the previous
			// state in place.
			CurrentStreamBehaviorState = StreamBehaviorType.Publish;
		}

		private async void Subscribe(string streamName)
		{
			await Logger.DebugLogAsync(">>> Subscribe!!!");

			if (mContext == null)
				return;

			(mContext as MainActivity).RunOnUiThread(() =>
			{
				if (mRed5Stream == null && RootView != null)
				{
					mRed5Stream = CreateR5Stream(enableSampleRate: true);
					mRed5Stream.SetLogLevel(R5Stream.LogLevelDebug);
					mRed5Stream.Client = this;
				}

				if (mRed5VideoView == null)
				{
					mRed5VideoView = CreateR5VideoView(mRed5Stream);
				}

				mRed5Stream.Play(streamName);
				// Set inside the posted lambda, so right after Subscribe returns the state may
				// still hold its old value.
				CurrentStreamBehaviorState = StreamBehaviorType.Subscribe;
			});
		}

		private async void Reconnect(string streamName)
		{
			// Captured before Dispose, because DestroyRed5 resets CurrentStreamBehaviorState to
			// None.
			var previousStreamBehaviorState = CurrentStreamBehaviorState;
			await Dispose();

			// A null or empty name reduces the reconnect to a plain teardown.
			if (string.IsNullOrEmpty(streamName))
				return;

			// Any other previous state, such as None, restarts nothing.
			if (previousStreamBehaviorState == StreamBehaviorType.Subscribe)
			{
				Subscribe(streamName);
			}
			else if (previousStreamBehaviorState == StreamBehaviorType.Publish)
			{
				Publish(streamName);
			}
		}

		private async Task Dispose()
		{
			try
			{
				await Logger.DebugLogAsync(">>> Dispose!!!");

				// DestroyRed5 completes this source at its end, so awaiting it waits for the
				// posted UI-thread teardown, including its one-second delay.
				var result = new TaskCompletionSource<bool>();
				if (mContext is MainActivity mainActivity)
				{
					// RunOnUiThread returns without waiting for the async lambda; the
					// TaskCompletionSource is what makes Dispose wait.
					mainActivity.RunOnUiThread(async () =>
					{
						await DestroyRed5(result);
					});
				}
				else
				{
					await DestroyRed5(result);
				}
				await result.Task;			
			}
			catch(Exception e)
			{
				// Exceptions are logged and not rethrown, so Reconnect carries on after a failed
				// teardown.
				await Logger.DebugLogAsync($"{nameof(Red5Service)}.{nameof(Dispose)}: {e.ToString()}");
			}
		}

		private void Stop()
		{
			FabHelper.NoAwait(Logger.DebugLogAsync(">>>>> StopStream"));

			// The view is detached from the root before the native objects are disposed.
			if (mRed5VideoView != null)
				RootView?.RemoveView(mRed5VideoView);

			if (mRed5Stream != null)
			{
				// Clearing the listener first stops further connection events from reaching
				// OnConnectionEvent while the stream shuts down.
				mRed5Stream.Listener = null;
				mRed5Stream.AudioController.StopController();
				mRed5Stream.Stop();
				mRed5Stream.RemoveListener();
			}
			mRed5Adaptive?.Stop();
		}

		private void DisposeRed5()
		{
			FabHelper.NoAwait(Logger.DebugLogAsync(">>>>> DisposeRed5"));

			// Releases the native SDK objects; the fields still refer to them until DestroyRed5
			// sets them to null.
			mRed5Stream?.AudioController?.Dispose();
			mRed5Stream?.Dispose();
			mRed5Adaptive?.Close();

			mRed5Camera?.Dispose();
			mRed5Micro?.Dispose();
			mRed5VideoView?.Dispose();
		}

		private async Task DestroyRed5(TaskCompletionSource<bool> result)
		{
			try
			{
				Stop();
				DisposeRed5();

				FabHelper.NoAwait(Logger.DebugLogAsync(">>>>> Destroy Red5"));
				// Nulling the fields makes the next Publish or Subscribe build fresh objects
				// instead of reusing disposed ones.
				mRed5Adaptive = null;

				mRed5Stream = null;

				mRed5Micro = null;
				mRed5Camera = null;

				mRed5VideoView = null;

				// Resetting to Unknown makes any later NotifyStreamUnPublish do nothing.
				CurrentStreamState = StreamState.Unknown;
				CurrentStreamBehaviorState = StreamBehaviorType.None;

				GC.Collect();

				// A fixed one-second wait before completion means Reconnect waits at least this
				// long before restarting.
				await Task.Delay(1000);
				result.TrySetResult(true);
			}
			catch(Exception ex)
			{
				FabHelper.NoAwait(Logger.DebugLogAsync($"{nameof(Red5Service)}.{nameof(DestroyRed5)} Erro: {ex.Message}"));
			}
		}

		// A callback used to monitor R5Connection Events from the SDK
		private void OnConnectionEvent(R5ConnectionEvent _event)
		{
			FabHelper.NoAwait(Logger.DebugLogAsync(">>> [Red5Service] STATUS: " + _event.Name() + "(" + _event.JniIdentityHashCode + ") - " + _event.Message));

			// Stays null in every branch except Error and Timeout, so the other events carry no
			// text to listeners.
			string message = null;
			// Each branch compares against the SDK's predefined event instances.
			if (R5ConnectionEvent.AudioMute == _event)
			{
				FabHelper.NoAwait(Logger.DebugLogAsync(" >>> RED5 - Audio Mute !!! <<< "));
			}
			else if (R5ConnectionEvent.AudioUnmute == _event)
			{
				FabHelper.NoAwait(Logger.DebugLogAsync(" >>> RED5 - Audio Unmute !!! <<< "));
			}
			else if (R5ConnectionEvent.BufferFlushEmpty == _event)
			{
				FabHelper.NoAwait(Logger.DebugLogAsync(" >>> RED5 - Buffer Flush Empty !!! <<< "));
			}
			else if (R5ConnectionEvent.BufferFlushStart == _event)
			{
				FabHelper.NoAwait(Logger.DebugLogAsync(" >>> RED5 - Buffer Flush Start !!! <<< "));
			}
			else if (R5ConnectionEvent.Close == _event)
			{
				IsConnected = false;
				CurrentStreamState = StreamState.Disconnected;
				LiveStreamStateChanged?.Invoke(
					this, new StreamStateChangedArgs(CurrentStreamState, message));
			}
			else if (R5ConnectionEvent.Connected == _event)
			{
				Logger.DebugLogAsync(" >>> RED5 - Connected !!! <<< ");
			}
			else if (R5ConnectionEvent.Disconnected == _event)
			{
				IsConnected = false;
				CurrentStreamState = StreamState.Disconnected;
				LiveStreamStateChanged?.Invoke(
					this, new StreamStateChangedArgs(CurrentStreamState, message));
			}
			else if (R5ConnectionEvent.Error == _event)
			{
				IsConnected = false;
				CurrentStreamState = StreamState.Error;
				message = _event.Message;
				LiveStreamStateChanged?.Invoke(
					this, new StreamStateChangedArgs(CurrentStreamState, message));

				// These checks are independent, and since the three texts differ at most one
				// matches. Listeners have already received Error before NotifyStreamUnPublish
				// changes the state to NotifyUnpublish.
				if (message == CONNECTION_REFUSED)
				{
					NotifyStreamUnPublish(CONNECTION_REFUSED);
				}
				if (message == CONNECTION_TIMED_OUT)
				{
					NotifyStreamUnPublish(CONNECTION_TIMED_OUT);
				}
				if (message == BAD_REQUEST)
				{
					NotifyStreamUnPublish(BAD_REQUEST);
				}
			}
			else if (R5ConnectionEvent.LicenseError == _event)
			{
				FabHelper.NoAwait(Logger.DebugLogAsync(" >>> RED5 - License Error !!! <<< "));
			}
			else if (R5ConnectionEvent.LicenseValid == _event)
			{
				FabHelper.NoAwait(Logger.DebugLogAsync(" >>> RED5 - License Valid !!! <<< "));
			}
			else if (R5ConnectionEvent.NetStatus == _event)
			{
				// Messages that match none of the checks below leave the state unchanged, but the
				// event is still raised with the trimmed text.
				var message2 = _event.Message.Trim();

				if (message2 == PUBLISH_NOTIFY)
				{
					IsConnected = true;
					CurrentStreamState = StreamState.NotifyPublish;
				}
				if (message2 == UNPUBLISH_NOTIFY)
				{
					IsConnected = false;
					CurrentStreamState = StreamState.NotifyUnpublish;
				}
				if (message2 == STREAN_DRY)
				{
					IsConnected = false;
					CurrentStreamState = StreamState.Stopped;
				}
				// A bandwidth warning still counts as a running, connected stream.
				if (message2 == INSUFFICIENT_AUDIO
				 || message2 == INSUFFICIENT_VIDEO)
				{
					IsConnected = true;
					CurrentStreamState = StreamState.Running;
				}

				LiveStreamStateChanged?.Invoke(
					this, new StreamStateChangedArgs(CurrentStreamState, message2));
			}
			else if (R5ConnectionEvent.StartStreaming == _event)
			{
				IsConnected = true;
				CurrentStreamState = StreamState.Pending;
				LiveStreamStateChanged?.Invoke(
					this, new StreamStateChangedArgs(CurrentStreamState, message));
			}
			else if (R5ConnectionEvent.StopStreaming == _event)
			{
				IsConnected = false;
				CurrentStreamState = StreamState.Terminating;
				LiveStreamStateChanged?.Invoke(
					this, new StreamStateChangedArgs(CurrentStreamState, message));
			}
			else if (R5ConnectionEvent.Timeout == _event)
			{
				IsConnected = false;
				CurrentStreamState = StreamState.Timeout;
				message = _event.Message;
				LiveStreamStateChanged?.Invoke(
					this, new StreamStateChangedArgs(CurrentStreamState, message));

				// A timeout always calls NotifyStreamUnPublish, whatever its message.
				NotifyStreamUnPublish(message);
			}
			else if (R5ConnectionEvent.VideoMute == _event)
			{
				Logger.DebugLogAsync(" >>> RED5 - Video Mute !!! <<< ");
			}
			else if (R5ConnectionEvent.VideoRenderStart == _event)
			{
				// The first rendered frame sets Started without changing IsConnected.
				CurrentStreamState = StreamState.Started;
				LiveStreamStateChanged?.Invoke(
					this, new StreamStateChangedArgs(CurrentStreamState, message));
			}
			else if (R5ConnectionEvent.VideoUnmute == _event)
			{
				Logger.DebugLogAsync(" >>> RED5 - Video unmute !!! <<< ");
			}
			else
			{
				Logger.DebugLogAsync(" >>> RED5 - Unknown !!! <<< ");
			}
		}

		private async void NotifyStreamUnPublish(string message = null)
		{
			await Logger.DebugLogAsync(">>> NotifyStreamUnPublish!!!");

			// Unknown means no session or one already torn down; the notice is then ignored. The
			// state changes only after the awaited log, because this method is async void.
			if (CurrentStreamState != StreamState.Unknown)
			{
				IsConnected = false;
				CurrentStreamState = StreamState.NotifyUnpublish;
				await Logger.LogAsync(
					$"[{nameof(Red5Service)}].{nameof(NotifyStreamUnPublish)} {message}");
			}
		}

		private R5Stream CreateR5Stream(bool enableSampleRate)
		{
			// Each stream gets its own connection built from the shared configuration.
			R5Stream result = new R5Stream(new R5Connection(mRed5Configuration));
			if (enableSampleRate)
			{
				// The default audio controller is disposed and replaced so that the sample rate
				// from the video settings applies.
				result.AudioController.Dispose();
				result.AudioController = new R5AudioController();
				result.AudioController.SampleRate = mSettingsVideo.AudioSampleRate;
			}
			// The listener routes SDK connection events into OnConnectionEvent.
			result.Listener = new Red5StreamListener(OnConnectionEvent);
			return result;
		}

		private R5VideoView CreateR5VideoView(R5Stream red5Stream, bool showDebugView = false)
		{
			R5VideoView view = new R5VideoView(mContext);
			view.LayoutParameters = new ViewGroup.LayoutParams(
				ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			// Index 0 places the video view first in RootView's drawing order, so the other
			// children draw over it. This call needs both RootView and mContext to be set.
			RootView.AddView(view, 0);
			view.AttachStream(red5Stream);

			return view;
		}
	}
}
