/*
 * Exposes a flat set of calls on one PIXERA connection for screens, projectors, resources,
 * timelines, layers, cues and the session. Most methods build a short-lived wrapper around the
 * shared client and call one operation on it. The wrapper works on an object chosen in one of two
 * ways: by a handle argument, or by a static handle field (Screen.handle, Projectors.handle,
 * Resources.handle and folder_handle, Timelines.handle) written just before the call. Name- and
 * path-based methods first turn names into handles, through lookups or a linear search by name.
 * The nested result structs keep only the client and resolve an index when each of their methods
 * is called.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json.Linq;

using DalraNia.client;

using DalraNia.Pixera;

namespace DalraNia
{

	/// <summary>
	/// Owns one PIXERA connection and disconnects it when disposed. Many methods write static
	/// handle fields that every instance shares. Each set-then-use pair must therefore run with no
	/// other handle-writing call in between.
	/// </summary>
	public class PixeraClient : IDisposable
	{
		/// <summary>
		/// The single connection passed to every wrapper this class creates; set once in the
		/// constructor and disconnected by Dispose.
		/// </summary>
		PIXERA client;
		/// <summary>
		/// Only builds the PIXERA object from ip and port; no call here sends a request.
		/// </summary>
		public PixeraClient(string ip, int port)
		{
			client = new PIXERA(ip, port);
		}
		/// <summary>
		/// Disconnects the shared client; wrappers built after this still receive the same client
		/// object.
		/// </summary>
		public void Dispose()
		{
			client.Disconnect();
		}
		/// <summary>
		/// Debug, revision and callback calls each build a fresh Utility around the client and
		/// return its result unchanged.
		/// </summary>
		public string outputDebug(string message)
		{
			return new DalraNia.Pixera.Utility(client).outputDebug(message);
		}
		public virtual int getApiRevision()
		{
			return new DalraNia.Pixera.Utility(client).getApiRevision();
		}
		public void requestCallback(string functionName)
		{
			new DalraNia.Pixera.Utility(client).requestCallback(functionName);
		}
		/// <summary>
		/// Returns the conveyor value that Network reports for the given name.
		/// </summary>
		public double getConveyor(string conveyorName)
		{
			return new DalraNia.Pixera.Network(client).getConveyor(conveyorName);
		}
		public bool getShowDimsInPixels()
		{
			return new DalraNia.Pixera.Settings.SettingsGeneral(client).getShowDimsInPixels();
		}
		public bool getShowScaleAsSize()
		{
			return new DalraNia.Pixera.Settings.SettingsGeneral(client).getShowScaleAsSize();
		}
		/// <summary>
		/// Returns the screen handles as Screen.getScreens gives them, with no filtering.
		/// </summary>
		public List<long> getScreens()
		{
			return new Screen(client).getScreens();
		}
		public long getScreenWithName(string name)
		{
			return new Screen(client).getScreenWithName(name);
		}
		/// <summary>
		/// Gives the same result as getScreenWithName.
		/// </summary>
		public long ScreenGetScreenHandleByName(string name)
		{
			return new Screen(client).getScreenWithName(name);
		}
		public long getFirstTimelineWithHomeScreen(string screenName)
		{
			return new Screen(client).getFirstTimelineWithHomeScreen(screenName);
		}
		/// <summary>
		/// The handle found for the name is not kept, and Screens.getId takes no handle, so any
		/// effect the lookup has on the id comes from state the two share, not from an argument.
		/// </summary>
		public double getId(string name)
		{
			new Screen(client).getScreenWithName(name);
			return new DalraNia.Pixera.Screen.Screens(client).getId();
		}
		public double getId(long handle)
		{
			return new DalraNia.Pixera.Screen.Screens(client).getId(handle);
		}
		public string getName(long handle)
		{
			return new DalraNia.Pixera.Screen.Screens(client).getName(handle);
		}
		/// <summary>
		/// This one-argument overload runs the same two calls as getId(string), a name lookup then
		/// Screens.getId, and sets no position.
		/// </summary>
		public double ScreenSetPositionByName(string name)
		{
			new Screen(client).getScreenWithName(name);
			return new DalraNia.Pixera.Screen.Screens(client).getId();
		}
		/// <summary>
		/// The name lookup must run before the setter; its return value is dropped, so the setter
		/// learns of the screen only through state it shares with the lookup. The ByName setters
		/// and getters below follow the same two-step order.
		/// </summary>
		public void ScreenSetPositionByName(string name, double xPos, double yPos, double zPos)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).setPosition(xPos, yPos, zPos);
		}
		public void ScreenSetRotationByName(string name, double xRot, double yRot, double zRot)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).setRotation(xRot, yRot, zRot);
		}
		public void ScreenSetScaleByName(string name, double xScale, double yScale, double zScale)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).setScale(xScale, yScale, zScale);
		}
		/// <summary>
		/// Sends position, rotation and scale in one Screens call, in that order of arguments,
		/// after the same name lookup.
		/// </summary>
		public void ScreenSetPosRotScaleByName(string name, double xPos, double yPos, double zPos, double xRot, double yRot, double zRot, double xScale, double yScale, double zScale)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).setPosRotScale(xPos, yPos, zPos, xRot, yRot, zRot, xScale, yScale, zScale);
		}
		public void ScreenSetCameraPositionByName(string name, double xPos, double yPos, double zPos)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).setCameraPosition(xPos, yPos, zPos);
		}
		public void ScreenSetCameraPositionWithLookAtByName(string name, double xPos, double yPos, double zPos)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).setCameraPositionWithLookAt(xPos, yPos, zPos);
		}
		/// <summary>
		/// Returns the camera position as the JObject Screens gives, without reading or changing
		/// its fields.
		/// </summary>
		public JObject ScreenGetCameraPositionByName(string name)
		{
			new Screen(client).getScreenWithName(name);
			return new DalraNia.Pixera.Screen.Screens(client).getCameraPosition();
		}
		public void ScreenSetCameraRotationByName(string name, double xRot, double yRot, double zRot)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).setCameraRotation(xRot, yRot, zRot);
		}
		public JObject ScreenGetCameraRotationByName(string name)
		{
			new Screen(client).getScreenWithName(name);
			return new DalraNia.Pixera.Screen.Screens(client).getCameraRotation();
		}
		public void ScreenSetCameraViewOffsetPositionByName(string name, double xPos, double yPos, double zPos)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).setCameraViewOffsetPosition(xPos, yPos, zPos);
		}
		public JObject ScreenGetCameraViewOffsetPositionByName(string name)
		{
			new Screen(client).getScreenWithName(name);
			return new DalraNia.Pixera.Screen.Screens(client).getCameraViewOffsetPosition();
		}
		public void ScreenSetCameraViewOffsetRotationByName(string name, double xRot, double yRot, double zRot)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).setCameraViewOffsetRotation(xRot, yRot, zRot);
		}
		public JObject ScreenGetCameraViewOffsetRotationByName(string name)
		{
			new Screen(client).getScreenWithName(name);
			return new DalraNia.Pixera.Screen.Screens(client).getCameraViewOffsetRotation();
		}
		/// <summary>
		/// Forwards the sampling base rectangle, its rotation and originScreenId unchanged after
		/// the name lookup.
		/// </summary>
		public void ScreenSetContentSamplingFrustumBaseByName(string name, double x, double y, double width, double height, double rotation, double originScreenId)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).setContentSamplingFrustumBase(x, y, width, height, rotation, originScreenId);
		}
		/// <summary>
		/// Calibration and warp-file calls pass mode, diff and filePath through as given; no check
		/// is made here on the path or the strings.
		/// </summary>
		public void runCalibration(string name, string mode, string diff)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).runCalibration(mode, diff);
		}
		public void editCalibration(string name, string diff)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).editCalibration(diff);
		}
		public void resetWarpFile(string name, string diff)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).resetWarpFile(diff);
		}
		public void loadWarpFile(string name, string filePath)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).loadWarpFile(filePath);
		}
		public void loadWarpFileWithDiff(string name, string filePath, string diff)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).loadWarpFileWithDiff(filePath, diff);
		}
		public void addWarpFile(string name, string filePath)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).addWarpFile(filePath);
		}
		public void addWarpFileWithDiff(string name, string filePath, string diff)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).addWarpFileWithDiff(filePath, diff);
		}
		/// <summary>
		/// Visibility and projectability getters and setters use the same lookup-then-call order as
		/// the other ByName methods.
		/// </summary>
		public void setIsVisible(string name, bool isVisible)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).setIsVisible(isVisible);
		}
		public bool getIsVisible(string name)
		{
			new Screen(client).getScreenWithName(name);
			return new DalraNia.Pixera.Screen.Screens(client).getIsVisible();
		}
		public void setIsProjectable(string name, bool isProjectable)
		{
			new Screen(client).getScreenWithName(name);
			new DalraNia.Pixera.Screen.Screens(client).setIsProjectable(isProjectable);
		}
		public bool getIsProjectable(string name)
		{
			new Screen(client).getScreenWithName(name);
			return new DalraNia.Pixera.Screen.Screens(client).getIsProjectable();
		}
		/// <summary>
		/// Keeps only the client and turns an index into a screen per call: each method writes
		/// Screen.handle from the static Screen.handle_List and then builds a Screens. An index
		/// outside handle_List throws ArgumentOutOfRangeException. As a struct it is copied by
		/// value, but every copy reads the same static list.
		/// </summary>
		public struct getScreensResult
		{
			PIXERA client;
			/// <summary>
			/// Stores the client only; the handle list lives in the static Screen.handle_List, not
			/// in the struct.
			/// </summary>
			public getScreensResult(PIXERA client)
			{
				this.client = client;
			}
			/// <summary>
			/// Index 0 selects handle_List[0] as Screen.handle before the name is read. The
			/// selection stays in place after the call returns.
			/// </summary>
			public string getName(int index)
			{
				DalraNia.Pixera.Screen.handle = DalraNia.Pixera.Screen.handle_List[index];
				return new DalraNia.Pixera.Screen.Screens(client).getName();
			}
			public void setPosition(int index, double xPos, double yPos, double zPos)
			{
				DalraNia.Pixera.Screen.handle = DalraNia.Pixera.Screen.handle_List[index];
				new DalraNia.Pixera.Screen.Screens(client).setPosition(xPos, yPos, zPos);
			}
			public void runCalibration(int index, string mode, string diff)
			{
				DalraNia.Pixera.Screen.handle = DalraNia.Pixera.Screen.handle_List[index];
				new DalraNia.Pixera.Screen.Screens(client).runCalibration(mode, diff);
			}
			public void editCalibration(int index, string diff)
			{
				DalraNia.Pixera.Screen.handle = DalraNia.Pixera.Screen.handle_List[index];
				new DalraNia.Pixera.Screen.Screens(client).editCalibration(diff);
			}
			public void resetWarpFile(int index, string diff)
			{
				DalraNia.Pixera.Screen.handle = DalraNia.Pixera.Screen.handle_List[index];
				new DalraNia.Pixera.Screen.Screens(client).resetWarpFile(diff);
			}
			public void loadWarpFile(int index, string filePath)
			{
				DalraNia.Pixera.Screen.handle = DalraNia.Pixera.Screen.handle_List[index];
				new DalraNia.Pixera.Screen.Screens(client).loadWarpFile(filePath);
			}
			public void setIsVisible(int index, bool isVisible)
			{
				DalraNia.Pixera.Screen.handle = DalraNia.Pixera.Screen.handle_List[index];
				new DalraNia.Pixera.Screen.Screens(client).setIsVisible(isVisible);
			}
			public bool getIsVisible(int index)
			{
				DalraNia.Pixera.Screen.handle = DalraNia.Pixera.Screen.handle_List[index];
				return new DalraNia.Pixera.Screen.Screens(client).getIsVisible();
			}
			public void setIsProjectable(int index, bool isProjectable)
			{
				DalraNia.Pixera.Screen.handle = DalraNia.Pixera.Screen.handle_List[index];
				new DalraNia.Pixera.Screen.Screens(client).setIsProjectable(isProjectable);
			}
			public bool getIsProjectable(int index)
			{
				DalraNia.Pixera.Screen.handle = DalraNia.Pixera.Screen.handle_List[index];
				return new DalraNia.Pixera.Screen.Screens(client).getIsProjectable();
			}
		}
		/// <summary>
		/// The struct is built before getScreens runs, but it holds no list, so its index methods
		/// see Screen.handle_List as it stands when they are called. The handle list getScreens
		/// returns is dropped.
		/// </summary>
		public getScreensResult ScreenGetScreens()
		{
			var results = new getScreensResult(client);
			new Screen(client).getScreens();
			return results;
		}
		public List<string> getScreenNames()
		{
			return new Screen(client).getScreenNames();
		}
		public List<string> getProjectorNames()
		{
			return new Projectors(client).getProjectorNames();
		}
		public long getProjectorWithName(string name)
		{
			return new Projectors(client).getProjectorWithName(name);
		}
		/// <summary>
		/// The found projector handle is dropped; the setter's bool is what this method returns.
		/// </summary>
		public bool ProjectorSetPositionByName(string name, double xPos, double yPos, double zPos)
		{
			new Projectors(client).getProjectorWithName(name);
			return new Projectors.Projector(client).setPosition(xPos, yPos, zPos);
		}
		/// <summary>
		/// Passes no handle and sets none first, so which projector it names depends on shared
		/// state left by earlier projector calls.
		/// </summary>
		public string getName()
		{
			return new DalraNia.Pixera.Projectors.Projector(client).getName();
		}
		public void activateScreenMapping(long screenId, bool isActive)
		{
			new DalraNia.Pixera.Projectors.Projector(client).activateScreenMapping(screenId, isActive);
		}
		/// <summary>
		/// Works like getScreensResult but for projectors: each method copies
		/// Projectors.handle_list[index] into Projectors.handle before it acts.
		/// </summary>
		public struct getProjectorsResult
		{
			PIXERA client;
			public getProjectorsResult(PIXERA client)
			{
				this.client = client;
			}
			/// <summary>
			/// Returns the bool from the projector's setPosition for the projector at that index.
			/// </summary>
			public bool setPosition(int index, double xPos, double yPos, double zPos)
			{
				DalraNia.Pixera.Projectors.handle = DalraNia.Pixera.Projectors.handle_list[index];
				return new Projectors.Projector(client).setPosition(xPos, yPos, zPos);
			}
			public string getName(int index)
			{
				DalraNia.Pixera.Projectors.handle = DalraNia.Pixera.Projectors.handle_list[index];
				return new Projectors.Projector(client).getName();
			}
			public void activateScreenMapping(int index, long screenId, bool isActive)
			{
				DalraNia.Pixera.Projectors.handle = DalraNia.Pixera.Projectors.handle_list[index];
				new Projectors.Projector(client).activateScreenMapping(screenId, isActive);
			}

		}
		/// <summary>
		/// Calls getProjectors after building the struct and drops its result; the struct's methods
		/// read Projectors.handle_list when they run.
		/// </summary>
		public getProjectorsResult getProjectors()
		{
			getProjectorsResult results = new getProjectorsResult(client);
			new Projectors(client).getProjectors();
			return results;
		}
		/// <summary>
		/// For each index it selects Resources.handle_list[index] as Resources.handle, then reads
		/// the name, id or base64 thumbnail.
		/// </summary>
		public struct getResourcesResult
		{
			PIXERA client;
			public getResourcesResult(PIXERA client)
			{
				this.client = client;
			}
			public string getName(int index)
			{
				DalraNia.Pixera.Resources.handle = DalraNia.Pixera.Resources.handle_list[index];
				return new DalraNia.Pixera.Resources.Resource(client).getName();
			}
			public double getId(int index)
			{
				DalraNia.Pixera.Resources.handle = DalraNia.Pixera.Resources.handle_list[index];
				return new DalraNia.Pixera.Resources.Resource(client).getId();
			}
			public string getThumbnailAsBase64(int index)
			{
				DalraNia.Pixera.Resources.handle = DalraNia.Pixera.Resources.handle_list[index];
				return new DalraNia.Pixera.Resources.Resource(client).getThumbnailAsBase64();
			}
		};
		/// <summary>
		/// The list that getResources returns is dropped; later index calls read the static
		/// Resources.handle_list.
		/// </summary>
		public getResourcesResult getResources()
		{
			getResourcesResult results = new getResourcesResult(client);
			new Resources(client).getResources();
			return results;
		}
		/// <summary>
		/// Holds the client for a folder chosen by name path. getResources and getResourceAtIndex
		/// first reset Resources.handle to Resources.folder_handle; getName, getId and
		/// getThumbnailAsBase64 do not reset it before looking up the resource at the index.
		/// </summary>
		public struct getResourceFolderWithNamePathResult
		{
			PIXERA client;
			public getResourceFolderWithNamePathResult(PIXERA client)
			{
				this.client = client;
			}
			/// <summary>
			/// Turns the index into a resource handle through the folder, stores it as
			/// Resources.handle, then reads that resource's name.
			/// </summary>
			public string getName(int index)
			{
				Resources.handle = new Resources.ResourceFolder(client).getResourceAtIndex(index);
				return new Resources.Resource(client).getName();
			}
			/// <summary>
			/// Resetting Resources.handle to folder_handle first points the folder call back at the
			/// folder after any earlier per-resource selection.
			/// </summary>
			public List<long> getResources()
			{
				Resources.handle = Resources.folder_handle;
				return new Resources.ResourceFolder(client).getResources();
			}
			public long getResourceAtIndex(int index)
			{
				Resources.handle = Resources.folder_handle;
				return new Resources.ResourceFolder(client).getResourceAtIndex(index);
			}
			/// <summary>
			/// Same index-to-handle step as getName, then returns the resource id.
			/// </summary>
			public double getId(int index)
			{
				Resources.handle = new Resources.ResourceFolder(client).getResourceAtIndex(index);
				return new Resources.Resource(client).getId();
			}
			public string getThumbnailAsBase64(int index)
			{
				Resources.handle = new Resources.ResourceFolder(client).getResourceAtIndex(index);
				return new Resources.Resource(client).getThumbnailAsBase64();
			}

		}
		/// <summary>
		/// The folder handle that the lookup returns is neither kept nor written to
		/// Resources.folder_handle; the struct's methods use whatever folder_handle holds when they
		/// run.
		/// </summary>
		public getResourceFolderWithNamePathResult getResourceFolderWithNamePath(string namePath)
		{
			getResourceFolderWithNamePathResult results = new getResourceFolderWithNamePathResult(client);
			new Resources(client).getResourceFolderWithNamePath(namePath);
			return results;
		}
		/// <summary>
		/// Writes the looked-up folder to Resources.folder_handle, lists its resources, then reads
		/// each name by selecting it as Resources.handle. Names come back in the folder's order; an
		/// empty folder gives an empty list. Resources.handle is left on the last resource.
		/// </summary>
		public List<string> getFileNamesWithFolderNamePath(string namePath)
		{
			Resources.folder_handle = new Resources(client).getResourceFolderWithNamePath(namePath);
			List<long> handle_list = new Resources.ResourceFolder(client).getResources();
			List<string> resourcenames = new List<string>();
			for (int i = 0; i < handle_list.Count; i++)
			{
				Resources.handle = handle_list[i];
				resourcenames.Add(new Resources.Resource(client).getName());
			}
			return resourcenames;
		}
		/// <summary>
		/// ID is a zero-based position in the folder's resource list, not a resource id; an ID
		/// outside the list throws ArgumentOutOfRangeException before any text is set.
		/// </summary>
		public void setTextByFolderAndID(string folderPath, int ID, string text)
		{
			Resources.folder_handle = new Resources(client).getResourceFolderWithNamePath(folderPath);
			List<long> handle_list = new Resources.ResourceFolder(client).getResources();
			Resources.handle = handle_list[ID];
			new Resources.Resource(client).setText(text);

		}
		/// <summary>
		/// Splits the path at '/', treats the last segment as the resource name and joins the
		/// others back as the folder path. For "Media/Texts/Title", folderpath becomes
		/// "Media/Texts" and the name "Title". A path with no '/' gives an empty folder path. The
		/// first resource whose name matches exactly gets the text; if none matches, nothing is
		/// set. The text getters and setters below parse paths in this same way.
		/// </summary>
		public void setTextByPath(string Path, string text)
		{
			// Built up segment by segment so that no '/' follows the last folder segment.
			string folderpath = "";
			string[] path = Path.Split('/');
			// Stops before the last segment, which is the resource name, not a folder.
			for (int i = 0; i < path.Length - 1; i++)
			{
				if (i == path.Length - 2)
				{
					folderpath += path[i];
				}
				else
					folderpath += path[i] + "/";
			}
			Resources.folder_handle = new Resources(client).getResourceFolderWithNamePath(folderpath);
			List<long> resourceList = new Resources.ResourceFolder(client).getResources();
			// Linear search by name; with duplicate names only the first match in folder order is
			// changed, thanks to the break.
			foreach (long handle in resourceList)
			{
				// An ordinal, case-sensitive string comparison of the last path segment with each
				// resource's name, read by handle.
				if (path[path.Length - 1] == new Resources.Resource(client).getName(handle))
				{
					new Resources.Resource(client).setText(handle, text);
					break;
				}
			}

		}
		/// <summary>
		/// Same path split and first-match search as setTextByPath, but sets the font by name.
		/// </summary>
		public void setTextFontWithName(string Path, string name)
		{
			string folderpath = "";
			string[] path = Path.Split('/');
			for (int i = 0; i < path.Length - 1; i++)
			{
				if (i == path.Length - 2)
				{
					folderpath += path[i];
				}
				else
					folderpath += path[i] + "/";
			}
			Resources.folder_handle = new Resources(client).getResourceFolderWithNamePath(folderpath);
			List<long> resourceList = new Resources.ResourceFolder(client).getResources();
			foreach (long handle in resourceList)
			{
				if (path[path.Length - 1] == new Resources.Resource(client).getName(handle))
				{
					new Resources.Resource(client).setFontWithName(handle, name);
					break;
				}
			}
		}
		/// <summary>
		/// Returns the font name of the first matching resource, or an empty string if no name
		/// matches.
		/// </summary>
		public string getTextFont(string Path)
		{
			string folderpath = "";
			string[] path = Path.Split('/');
			for (int i = 0; i < path.Length - 1; i++)
			{
				if (i == path.Length - 2)
				{
					folderpath += path[i];
				}
				else
					folderpath += path[i] + "/";
			}
			Resources.folder_handle = new Resources(client).getResourceFolderWithNamePath(folderpath);
			List<long> resourceList = new Resources.ResourceFolder(client).getResources();
			foreach (long handle in resourceList)
			{
				if (path[path.Length - 1] == new Resources.Resource(client).getName(handle))
				{
					return new Resources.Resource(client).getFontName(handle);
				}
			}
			// Reached only when no resource in the folder has the last path segment as its name.
			return "";
		}
		public void setTextFontWithPath(string Path, string fontPath)
		{
			string folderpath = "";
			string[] path = Path.Split('/');
			for (int i = 0; i < path.Length - 1; i++)
			{
				if (i == path.Length - 2)
				{
					folderpath += path[i];
				}
				else
					folderpath += path[i] + "/";
			}
			Resources.folder_handle = new Resources(client).getResourceFolderWithNamePath(folderpath);
			List<long> resourceList = new Resources.ResourceFolder(client).getResources();
			foreach (long handle in resourceList)
			{
				if (path[path.Length - 1] == new Resources.Resource(client).getName(handle))
				{
					new Resources.Resource(client).setFontWithPath(handle, fontPath);
					break;
				}
			}
		}
		public void setTextHorizontalTextAlignment(string Path, int textAlignment)
		{
			string folderpath = "";
			string[] path = Path.Split('/');
			for (int i = 0; i < path.Length - 1; i++)
			{
				if (i == path.Length - 2)
				{
					folderpath += path[i];
				}
				else
					folderpath += path[i] + "/";
			}
			Resources.folder_handle = new Resources(client).getResourceFolderWithNamePath(folderpath);
			List<long> resourceList = new Resources.ResourceFolder(client).getResources();
			foreach (long handle in resourceList)
			{
				if (path[path.Length - 1] == new Resources.Resource(client).getName(handle))
				{
					new Resources.Resource(client).setHorizontalTextAlignment(handle, textAlignment);
					break;
				}
			}
		}
		/// <summary>
		/// Returns the first match's horizontal alignment, or 0 when no resource matches.
		/// </summary>
		public int getTextHorizontalTextAlignment(string Path)
		{
			string folderpath = "";
			string[] path = Path.Split('/');
			for (int i = 0; i < path.Length - 1; i++)
			{
				if (i == path.Length - 2)
				{
					folderpath += path[i];
				}
				else
					folderpath += path[i] + "/";
			}
			Resources.folder_handle = new Resources(client).getResourceFolderWithNamePath(folderpath);
			List<long> resourceList = new Resources.ResourceFolder(client).getResources();
			foreach (long handle in resourceList)
			{
				if (path[path.Length - 1] == new Resources.Resource(client).getName(handle))
				{
					return new Resources.Resource(client).getHorizontalTextAlignment(handle);
				}
			}
			// A missing resource and an alignment value of 0 both come back as 0.
			return 0;
		}
		public void setTextVerticalTextAlignment(string Path, int textAlignment)
		{
			string folderpath = "";
			string[] path = Path.Split('/');
			for (int i = 0; i < path.Length - 1; i++)
			{
				if (i == path.Length - 2)
				{
					folderpath += path[i];
				}
				else
					folderpath += path[i] + "/";
			}
			Resources.folder_handle = new Resources(client).getResourceFolderWithNamePath(folderpath);
			List<long> resourceList = new Resources.ResourceFolder(client).getResources();
			foreach (long handle in resourceList)
			{
				if (path[path.Length - 1] == new Resources.Resource(client).getName(handle))
				{
					new Resources.Resource(client).setVerticalTextAlignment(handle, textAlignment);
					break;
				}
			}
		}
		public int getTextVerticalTextAlignment(string Path)
		{
			string folderpath = "";
			string[] path = Path.Split('/');
			for (int i = 0; i < path.Length - 1; i++)
			{
				if (i == path.Length - 2)
				{
					folderpath += path[i];
				}
				else
					folderpath += path[i] + "/";
			}
			Resources.folder_handle = new Resources(client).getResourceFolderWithNamePath(folderpath);
			List<long> resourceList = new Resources.ResourceFolder(client).getResources();
			foreach (long handle in resourceList)
			{
				if (path[path.Length - 1] == new Resources.Resource(client).getName(handle))
				{
					return new Resources.Resource(client).getVerticalTextAlignment(handle);
				}
			}
			return 0;
		}
		public void setTextLineHeight(string Path, double lineHeight)
		{
			string folderpath = "";
			string[] path = Path.Split('/');
			for (int i = 0; i < path.Length - 1; i++)
			{
				if (i == path.Length - 2)
				{
					folderpath += path[i];
				}
				else
					folderpath += path[i] + "/";
			}
			Resources.folder_handle = new Resources(client).getResourceFolderWithNamePath(folderpath);
			List<long> resourceList = new Resources.ResourceFolder(client).getResources();
			foreach (long handle in resourceList)
			{
				if (path[path.Length - 1] == new Resources.Resource(client).getName(handle))
				{
					new Resources.Resource(client).setLineHeight(handle, lineHeight);
					break;
				}
			}
		}
		public double getTextLineHeight(string Path)
		{
			string folderpath = "";
			string[] path = Path.Split('/');
			for (int i = 0; i < path.Length - 1; i++)
			{
				if (i == path.Length - 2)
				{
					folderpath += path[i];
				}
				else
					folderpath += path[i] + "/";
			}
			Resources.folder_handle = new Resources(client).getResourceFolderWithNamePath(folderpath);
			List<long> resourceList = new Resources.ResourceFolder(client).getResources();
			foreach (long handle in resourceList)
			{
				if (path[path.Length - 1] == new Resources.Resource(client).getName(handle))
				{
					return new Resources.Resource(client).getLineHeight(handle);
				}
			}
			return 0;
		}
		/// <summary>
		/// Returns the text of the first resource matching the last path segment.
		/// </summary>
		public string getTextByPath(string Path)
		{
			string folderpath = "";
			string[] path = Path.Split('/');
			for (int i = 0; i < path.Length - 1; i++)
			{
				if (i == path.Length - 2)
				{
					folderpath += path[i];
				}
				else
					folderpath += path[i] + "/";
			}
			Resources.folder_handle = new Resources(client).getResourceFolderWithNamePath(folderpath);
			List<long> resourceList = new Resources.ResourceFolder(client).getResources();
			foreach (long handle in resourceList)
			{
				if (path[path.Length - 1] == new Resources.Resource(client).getName(handle))
				{
					return new Resources.Resource(client).getText(handle);
				}


			}
			// When nothing matches, this fixed message is returned in place of text, so a caller
			// cannot tell it apart from a resource whose text is exactly this string.
			return "no textinput or wrong path";
		}
		/// <summary>
		/// Picks the resource by its zero-based position in the folder, leaves it in
		/// Resources.handle, and reads its text; an ID outside the list throws.
		/// </summary>
		public string getTextByFolderAndID(string folderPath, int ID)
		{
			Resources.folder_handle = new Resources(client).getResourceFolderWithNamePath(folderPath);
			List<long> handle_list = new Resources.ResourceFolder(client).getResources();
			Resources.handle = handle_list[ID];
			return new Resources.Resource(client).getText();

		}
		/// <summary>
		/// Stores the folder in Resources.folder_handle first, so the folder call adds the file to
		/// that folder, and returns the handle the folder call gives.
		/// </summary>
		public long addResourceToFolder(string folderPath, string file)
		{
			Resources.folder_handle = new Resources(client).getResourceFolderWithNamePath(folderPath);
			return new Resources.ResourceFolder(client).addResource(file);
		}
		public List<long> getTimelines()
		{
			return new Timelines(client).getTimelines();
		}
		/// <summary>
		/// Gives the same result as Timelines.getTimelineFromName.
		/// </summary>
		public long getTimelineHandle(string timelinename)
		{
			return new Timelines(client).getTimelineFromName(timelinename);
		}
		/// <summary>
		/// Holds a handle_list that starts empty. getAttributes reads only its first entry, so
		/// callers must add a timeline handle before calling it.
		/// </summary>
		public struct getAttributesResult
		{
			PIXERA client;
			public List<long> handle_list;
			public getAttributesResult(PIXERA client)
			{
				this.client = client;
				// A struct built with the parameterless constructor skips this line and keeps a
				// null list.
				handle_list = new List<long>();
			}
			public struct TimelineAttributes
			{
				public int index;
				public string name;
				public double fps;
				public int mode;
			};
			/// <summary>
			/// Fills only name and fps; index and mode keep their default 0. An empty handle_list
			/// throws ArgumentOutOfRangeException.
			/// </summary>
			public TimelineAttributes getAttributes()
			{
				TimelineAttributes attributes = new TimelineAttributes();

				// Selects the first stored timeline through the shared Timelines.handle before
				// both reads.
				Timelines.handle = handle_list[0];
				attributes.name = new Timelines.Timeline(client).getName();
				// Convert.ToInt16 rounds to the nearest whole number, with halves going to the
				// even number, so 29.97 is stored as 30.
				attributes.fps = Convert.ToInt16(new Timelines.Timeline(client).getFps());

				return attributes;
			}
		};

		/// <summary>
		/// Selects the timeline by handle and returns its attributes as the JObject Timeline gives.
		/// </summary>
		public JObject getAttributes(long handle)
		{
			Timelines.handle = handle;
			return new DalraNia.Pixera.Timelines.Timeline(client).getAttributes();
		}
		/// <summary>
		/// Resolves the name to a handle, stores it in Timelines.handle, then reads that timeline's
		/// attributes.
		/// </summary>
		public JObject getAttributes(string Timelinename)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(Timelinename);
			return new Timelines.Timeline(client).getAttributes();
		}
		/// <summary>
		/// Converts an hours:minutes:seconds:frames time into a frame count at the timeline's
		/// rounded fps, then sets that frame. At 25 fps, 1h 2m 3s 4f gives 90000 + 3000 + 75 + 4 =
		/// 93079.
		/// </summary>
		public void TimelineSetTimeByName(string TimelineName, int hours, int minutes, int seconds, int frames)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			int fps = Convert.ToInt16(new Timelines.Timeline(client).getFps());
			// Plain int arithmetic, so a very large hours value can overflow.
			int total_frames = (hours * 60 * 60 * fps) + (minutes * 60 * fps) + (seconds * fps) + frames;
			TimelineSetCurrentFrameByName(TimelineName, total_frames);
		}
		/// <summary>
		/// Looks the timeline up again by name rather than reusing the handle stored by the caller.
		/// </summary>
		public void TimelineSetCurrentFrameByName(string TimelineName, int time)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			new Timelines.Timeline(client).setCurrentFrame(time);
		}
		/// <summary>
		/// Holds one timeline position as a raw frame count, its split into hours, minutes, seconds
		/// and frames, and a padded "HH:MM:SS:FF" string.
		/// </summary>
		public struct TimelineGetCurrentTimeByNameResult
		{
			public double total_frames;
			public int hours;
			public int minutes;
			public int seconds;
			public int frames;
			public string totalTime;
		};
		/// <summary>
		/// Splits the current frame count into hours, minutes, seconds and frames at the rounded
		/// fps, each part using the parts already found, then formats them. At 25 fps, frame 93079
		/// gives 1, 2, 3, 4 and "01:02:03:04". An fps of 0 gives an infinite or NaN quotient, and
		/// Convert.ToInt16 throws OverflowException on it.
		/// </summary>
		public TimelineGetCurrentTimeByNameResult TimelineGetCurrentTimeByName(string TimelineName)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			// Both reads use the timeline selected just above; nothing between them changes
			// Timelines.handle.
			double current_frame = new Timelines.Timeline(client).getCurrentTime();
			// Rounded fps, so fractional rates are split as whole frames per second.
			int fps = Convert.ToInt16(new Timelines.Timeline(client).getFps());
			TimelineGetCurrentTimeByNameResult return_time = new TimelineGetCurrentTimeByNameResult();
			return_time.total_frames = current_frame;
			// One hour is 60 * 60 * fps frames; 93079 / 90000 floors to 1.
			return_time.hours = Convert.ToInt16(Math.Floor(current_frame / ((60) * (60 * fps))));
			// Total minutes less the minutes already held in whole hours: floor(62.05 - 60) = 2.
			return_time.minutes = Convert.ToInt16(Math.Floor((current_frame / (60 * fps)) - (return_time.hours * 60)));
			// Writes the raw frame count to standard output as a side effect of every call.
			Console.WriteLine(current_frame);
			// Total seconds less whole hours and minutes in seconds: floor(3723.16 - 3720) = 3.
			return_time.seconds = Convert.ToInt16(Math.Floor(((current_frame / (60 * fps)) * 60) - ((return_time.hours * 60 * 60) + (return_time.minutes * 60))));
			// The leftover frames after whole hours, minutes and seconds: 93079 - 93075 = 4.
			return_time.frames = Convert.ToInt16(Math.Floor(current_frame - ((return_time.hours * 60 * 60 * fps) + (return_time.minutes * 60 * fps) + (return_time.seconds * fps))));

			// Each part below 10 gets a leading zero. Values of 100 or more print in full, so hour
			// 123 gives "123:".
			if (return_time.hours < 10)
			{
				return_time.totalTime = "0" + return_time.hours + ":";
			}
			else
				return_time.totalTime = return_time.hours + ":";
			if (return_time.minutes < 10)
			{
				return_time.totalTime += "0" + return_time.minutes + ":";
			}
			else
				return_time.totalTime += return_time.minutes + ":";
			if (return_time.seconds < 10)
			{
				return_time.totalTime += "0" + return_time.seconds + ":";
			}
			else
				return_time.totalTime += return_time.seconds + ":";
			if (return_time.frames < 10)
			{
				return_time.totalTime += "0" + return_time.frames;
			}
			else
				return_time.totalTime += return_time.frames;
			return return_time;
		}
		/// <summary>
		/// Passes the transport mode number through unchanged; BlendToTime below uses 1 when
		/// playing and 0 otherwise.
		/// </summary>
		public void TimelineSetTransportModeByName(string TimelineName, int TransportMode)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			new Timelines.Timeline(client).setTransportMode(TransportMode);
		}
		public void moveToNextCue(string TimelineName)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			new Timelines.Timeline(client).moveToNextCue();
		}
		public void moveToPreviousCue(string TimelineName)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			new Timelines.Timeline(client).moveToPreviousCue();
		}
		public void ignoreNextCue(string TimelineName)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			new Timelines.Timeline(client).ignoreNextCue();
		}
		public void TimelineStoreByName(string TimelineName)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			new Timelines.Timeline(client).store();
		}
		public void TimelineCreatLayerByTimelineName(string TimelineName)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			new Timelines.Timeline(client).createLayer();
		}
		/// <summary>
		/// Reads each timeline's name by selecting it in Timelines.handle; names come back in
		/// getTimelines order, and the last timeline stays selected.
		/// </summary>
		public List<string> TimelineGetTimelineNamen()
		{
			List<long> list = new Timelines(client).getTimelines();
			List<string> Namenlist = new List<string>();
			for (int i = 0; i < list.Count; i++)
			{
				Timelines.handle = list[i];
				Namenlist.Add(new DalraNia.Pixera.Timelines.Timeline(client).getName());
			}
			return Namenlist;
		}
		#region Cue Things

		/// <summary>
		/// The order matters: Timelines.handle first holds the timeline, so the cue lookup reads
		/// from it, and then it is replaced with the cue handle that apply uses.
		/// </summary>
		public void TimelineGotoCueByName(string TimelineName, string name)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			// Overwrites the timeline handle with the found cue handle; the timeline is no longer
			// selected afterward.
			Timelines.handle = new Timelines.Timeline(client).getCueFromName(name);
			new Timelines.Cue(client).apply();
		}
		public void TimelineGotoCueByNumber(string TimelineName, int number)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			Timelines.handle = new Timelines.Timeline(client).getCueFromNumber(number);
			new Timelines.Cue(client).apply();
		}
		/// <summary>
		/// Same as Cue apply, diese auf dem Index der Cues anwendet. Also wie bei Array Index.
		/// </summary>
		/// <param name="TimelineName"></param>
		/// <param name="index"></param>
		public void TimelineGotoCueByIndex(string TimelineName, int index)
		{
			// Same handle swap as the cue name and number variants, with the cue chosen by its
			// position in the timeline.
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			Timelines.handle = new Timelines.Timeline(client).getCueAtIndex(index);
			new Timelines.Cue(client).apply();
		}
		/// <summary>
		/// Passes the found timeline handle directly and does not write Timelines.handle.
		/// </summary>
		public void TimelineSetOpacity(string TimelineName, double value)
		{
			var handle = new Timelines(client).getTimelineFromName(TimelineName);
			new Timelines.Timeline(client).setOpacity(handle, value);
		}
		public double TimelineGetOpacity(string TimelineName)
		{
			var handle = new Timelines(client).getTimelineFromName(TimelineName);
			return new Timelines.Timeline(client).getOpacity(handle);
		}
		public double TimelineGetOpacity(long handle)
		{
			return new Timelines.Timeline(client).getOpacity(handle);
		}
		public void TimelineSetOpacity(long handle, double value)
		{
			 new Timelines.Timeline(client).setOpacity(handle, value);
		}		
		/// <summary>
		/// Walks timeline, layer at index, then node by name, each lookup reading the handle the
		/// one before stored, and sets all of the node's values from the list.
		/// </summary>
		public void LayerSetNodeListByIndex(string TimelineName, int LayerIndex, string NodeName, List<double> value)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			Timelines.handle = new Timelines.Timeline(client).getLayerAtIndex(LayerIndex);
			Timelines.handle = new Timelines.Layer(client).getNodeWithName(NodeName);
			new Timelines.Node(client).setValues(value);

		}
		/// <summary>
		/// Goes one step deeper than LayerSetNodeListByIndex, to the named parameter, and sets a
		/// single value.
		/// </summary>
		public void LayerSetParamByIndex(string TimelineName, int LayerIndex, string NodeName, string Parameter, double value)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			Timelines.handle = new Timelines.Timeline(client).getLayerAtIndex(LayerIndex);
			Timelines.handle = new Timelines.Layer(client).getNodeWithName(NodeName);
			Timelines.handle = new Timelines.Node(client).getParamWithName(Parameter);
			new Timelines.Param(client).setValue(value);
		}
		/// <summary>
		/// PathLayer is "timeline.layer.node.param", split at '.', for example
		/// "Main.Intro.Position.x". The layer is found by a linear search over the timeline's
		/// layers, then node and parameter by name using explicit handles. Only the first layer
		/// with that name is changed. A path with fewer than four parts throws
		/// IndexOutOfRangeException once a layer matches, and names that contain '.' cannot be
		/// written this way.
		/// </summary>
		public void LayerSetParamByName(string PathLayer, double value)
		{
			// Only this first lookup goes through Timelines.handle; the layer, node and parameter
			// calls below take their handles as arguments.
			Timelines.handle = new Timelines(client).getTimelineFromName(PathLayer.Split('.')[0]);
			var layers = new Timelines.Timeline(client).getLayers();
			// If no layer matches, the method returns without setting anything.
			foreach (var handle in layers)
			{
				if (PathLayer.Split('.')[1] == new Timelines.Layer(client).getName(handle))
				{
					var nodeHandle = new Timelines.Layer(client).getNodeWithName(handle, PathLayer.Split('.')[2]);
					var paramHandle = new Timelines.Node(client).getParamWithName(nodeHandle, PathLayer.Split('.')[3]);
					new Timelines.Param(client).setValue(paramHandle, value);
					break;
				}
			}
		}
		/// <summary>
		/// Sets the layer's opacity using only the handle passed in.
		/// </summary>
		public void LayerSetOpacityByHandle(long handle, double value)
		{
			new Timelines.Layer(client).setOpacity(handle, value);
		}
		/// <summary>
		/// Uses the first two path parts, timeline and layer, and sets opacity on the first layer
		/// that matches.
		/// </summary>
		public void LayerSetOpacityByName(string PathLayer, double value)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(PathLayer.Split('.')[0]);
			var layers = new Timelines.Timeline(client).getLayers();
			foreach (var handle in layers)
			{
				if (PathLayer.Split('.')[1] == new Timelines.Layer(client).getName(handle))
				{
					new Timelines.Layer(client).setOpacity(handle, value);
					break;
				}
			}
		}
		/// <summary>
		/// Returns the first matching layer's opacity, or double.MinValue when no layer has that
		/// name.
		/// </summary>
		public double LayerGetOpacityByName(string PathLayer)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(PathLayer.Split('.')[0]);			
			var layers = new Timelines.Timeline(client).getLayers();
			foreach (var handle in layers)
			{
				if (PathLayer.Split('.')[1] == new Timelines.Layer(client).getName(handle))
				{
					return new Timelines.Layer(client).getOpacity(handle);
				}
			}
			// double.MinValue marks that no layer was found.
			return double.MinValue;
		}
		/// <summary>
		/// Reads the named parameter through the same four-part path as LayerSetParamByName, or
		/// returns double.MinValue when no layer matches.
		/// </summary>
		public double LayerGetParameterByName(string PathLayer)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(PathLayer.Split('.')[0]);
			var layers = new Timelines.Timeline(client).getLayers();
			foreach (var handle in layers)
			{
				if (PathLayer.Split('.')[1] == new Timelines.Layer(client).getName(handle))
				{
					var nodeHandle = new Timelines.Layer(client).getNodeWithName(handle, PathLayer.Split('.')[2]);
					var paramHandle = new Timelines.Node(client).getParamWithName(nodeHandle, PathLayer.Split('.')[3]);
					return new Timelines.Param(client).getValue(paramHandle);
				}
			}
			return double.MinValue;
		}
		/// <summary>
		/// Returns the handle of the first layer matching the path's second part, not an opacity
		/// value, or long.MinValue when none matches.
		/// </summary>
		public long LayerHandleOpacityByName(string PathLayer)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(PathLayer.Split('.')[0]);
			var layers = new Timelines.Timeline(client).getLayers();
			foreach (var handle in layers)
			{
				if (PathLayer.Split('.')[1] == new Timelines.Layer(client).getName(handle))
				{
					return handle;
				}
			}
			return long.MinValue;
		}
		/// <summary>
		/// Returns the parameter handle that the four-part path reaches, for later use with
		/// LayerSetParamByHandle, or long.MinValue if no layer matches.
		/// </summary>
		public long LayerHandleParameterByName(string PathLayer)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(PathLayer.Split('.')[0]);
			var layers = new Timelines.Timeline(client).getLayers();
			foreach (var handle in layers)
			{
				if (PathLayer.Split('.')[1] == new Timelines.Layer(client).getName(handle))
				{
					var nodeHandle = new Timelines.Layer(client).getNodeWithName(handle, PathLayer.Split('.')[2]);
					return new Timelines.Node(client).getParamWithName(nodeHandle, PathLayer.Split('.')[3]);
				}
			}
			return long.MinValue;
		}
		/// <summary>
		/// Sends the transport value and loop flag to the first layer whose name matches.
		/// </summary>
		public void LayerSetTransportByName(string PathLayer, int value, bool loop)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(PathLayer.Split('.')[0]);
			var layers = new Timelines.Timeline(client).getLayers();
			foreach (var handle in layers)
			{
				if (PathLayer.Split('.')[1] == new Timelines.Layer(client).getName(handle))
				{
					new Timelines.Layer(client).setTransport(handle, value, loop);
					break;
				}
			}
		}
		/// <summary>
		/// Sets every value of the node named in the path's third part; a fourth part, if present,
		/// is ignored.
		/// </summary>
		public void LayerSetParamsByName(string PathLayer, List<double> values)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(PathLayer.Split('.')[0]);
			var layers = new Timelines.Timeline(client).getLayers();
			foreach (var handle in layers)
			{
				if (PathLayer.Split('.')[1] == new Timelines.Layer(client).getName(handle))
				{
					var nodeHandle = new Timelines.Layer(client).getNodeWithName(handle, PathLayer.Split('.')[2]);
					new Timelines.Node(client).setValues(nodeHandle, values);
					break;
				}
			}
		}
		/// <summary>
		/// Fixes the node name to "Position" and divides the pixel value by 500.0 before setting
		/// it, so 250 is sent as 0.5.
		/// </summary>
		public void LayerSetPositionInPixelByIndex(string TimelineName, int LayerIndex, string Parameter, int value)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			Timelines.handle = new Timelines.Timeline(client).getLayerAtIndex(LayerIndex);
			Timelines.handle = new Timelines.Layer(client).getNodeWithName("Position");
			Timelines.handle = new Timelines.Node(client).getParamWithName(Parameter);
			// The 500.0 divisor makes the division floating point; integer division would drop the
			// fraction.
			new Timelines.Param(client).setValue(value / 500.0);
		}
		/// <summary>
		/// Creates a clip at the given frame on the layer at LayerIndex and leaves the new clip's
		/// handle in Timelines.handle; no resource is chosen here.
		/// </summary>
		public void SetResourceAtIndexAtTimelineByName(string TimelineName, int LayerIndex, double frame)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			Timelines.handle = new Timelines.Timeline(client).getLayerAtIndex(LayerIndex);
			Timelines.handle = new Timelines.Layer(client).createClipAtTime(frame);
		}

		/// <summary>
		/// The handle must be a node handle, such as one from LayerGetNodeHandleByName, since it
		/// goes straight into Timelines.handle for the Node call.
		/// </summary>
		public void LayerSetNodeListByHandle(long handle, List<double> value)
		{
			Timelines.handle = handle;
			new Timelines.Node(client).setValues(value);
		}
		public void LayerSetParamByHandle(long handle, double value)
		{
			Timelines.handle = handle;
			new Timelines.Param(client).setValue(value);
		}
		#region Haendles rausholen
		/// <summary>
		/// Returns the node handle without acting on it; Timelines.handle is left on the layer.
		/// </summary>
		public long LayerGetNodeHandleByName(string TimelineName, int LayerIndex, string NodeName)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			Timelines.handle = new Timelines.Timeline(client).getLayerAtIndex(LayerIndex);
			return new Timelines.Layer(client).getNodeWithName(NodeName);
		}
		/// <summary>
		/// Returns the parameter handle reached by timeline, layer index and node name;
		/// Timelines.handle is left on the node.
		/// </summary>
		public long LayerGetParamHandleByName(string TimelineName, int LayerIndex, string NodeName, string Parameter)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			Timelines.handle = new Timelines.Timeline(client).getLayerAtIndex(LayerIndex);
			Timelines.handle = new Timelines.Layer(client).getNodeWithName(NodeName);
			return new Timelines.Node(client).getParamWithName(Parameter);
		}
		#endregion
		#endregion
		#region Cue methods
		/// <summary>
		/// Lists the cue handles of the named timeline in the order Timeline.getCues gives.
		/// </summary>
		public List<long> CueGetCuesHandleList(string TimelineName)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			return new Timelines.Timeline(client).getCues();
		}		
		/// <summary>
		/// Goes from a cue handle back to its timeline's handle.
		/// </summary>
		public long CueGetTimelineHandle(long cueHandle)
		{
			Timelines.handle = cueHandle;
			return new Timelines.Cue(client).getTimeline();
		}
		/// <summary>
		/// Same as the name overload but takes the timeline handle directly.
		/// </summary>
		public List<long> CueGetCuesHandleList(long handle)
		{
			Timelines.handle = handle;
			return new Timelines.Timeline(client).getCues();
		}
		/// <summary>
		/// Cue getters and setters taking a handle all write it to Timelines.handle first, because
		/// Cue reads its target from there.
		/// </summary>
		public JObject getCueAttributes(long handle)
		{
			Timelines.handle = handle;
			return new Timelines.Cue(client).getAttributes();
		}
		public double getCueTime(long handle)
		{
			Timelines.handle = handle;
			return new Timelines.Cue(client).getTime();
		}
		public void setCueName(long handle, string name)
		{
			Timelines.handle = handle;
			new Timelines.Cue(client).setName(name);
		}
		/// <summary>
		/// Folds two extra codes into the jump operation: 4 sets jump mode 1 and 5 sets jump mode
		/// 2, and both are sent as operation 4. Any value above 5 is also sent as 4, with no jump
		/// mode set, and 0 to 3 pass through unchanged.
		/// </summary>
		public void setOperation(long handle, int Operation)
		{
			Timelines.handle = handle;

			// The jump mode is set before the operation; values of 6 and above reach neither
			// branch here.
			if (Operation == 4)
			{	
				new Timelines.Cue(client).setJumpMode(1);
			}
			else if (Operation == 5)
			{
				new Timelines.Cue(client).setJumpMode(2);
			}
			// Caps the operation at 4 so that codes 5 and up are never passed on.
			if (Operation >= 4)
			{
				new Timelines.Cue(client).setOperation(4);
			}
			else
				new Timelines.Cue(client).setOperation(Operation);
		}
		public void setJumpGoalLabel(long handle, string name)
		{
			Timelines.handle = handle;
			new Timelines.Cue(client).setJumpGoalLabel(name);
		}
		public void setJumpGoalTime(long handle, double time)
		{
			Timelines.handle = handle;
			new Timelines.Cue(client).setJumpGoalTime(time);
		}
		public void setJumpMode(long handle, int mode)
		{
			Timelines.handle = handle;
			new Timelines.Cue(client).setJumpMode(mode);
		}
		/// <summary>
		/// Reads each cue's name by selecting it in Timelines.handle; the list matches the getCues
		/// order.
		/// </summary>
		public List<string> CueGetCuesNameList(string TimelineName)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			List<long> list = new Timelines.Timeline(client).getCues();
			List<string> Namenlist = new List<string>();
			for (int i = 0; i < list.Count; i++)
			{
				Timelines.handle = list[i];
				Namenlist.Add(new Timelines.Cue(client).getName());
			}
			return Namenlist;
		}
		/// <summary>
		/// Two parallel lists: timecode[i] and frame[i] describe the same cue.
		/// </summary>
		public struct CueGetCuesTimeListResult
		{
			public List<string> timecode;
			public List<double> frame;
		}
		/// <summary>
		/// Gives each cue's time as a raw frame count and a padded "HH:MM:SS:FF" string. The split
		/// works as in TimelineGetCurrentTimeByName.
		/// </summary>
		public CueGetCuesTimeListResult CueGetCuesTimeList(string TimelineName)
		{
			CueGetCuesTimeListResult tmp_return_list = new CueGetCuesTimeListResult();
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			List<long> list = new Timelines.Timeline(client).getCues();
			// fps must be read here, while Timelines.handle still holds the timeline; inside the
			// loop it holds cue handles.
			int fps = Convert.ToInt16(new Timelines.Timeline(client).getFps());

			tmp_return_list.timecode = new List<string>();
			tmp_return_list.frame = new List<double>();
			for (int i = 0; i < list.Count; i++)
			{
				Timelines.handle = list[i];
				double current_frame = new Timelines.Cue(client).getTime();
				// At 30 fps, frame 1810 gives 0 hours, 1 minute, 0 seconds and 10 frames,
				// formatted as "00:01:00:10".
				int hours = Convert.ToInt16(Math.Floor(current_frame / ((60) * (60 * fps))));
				int minutes = Convert.ToInt16(Math.Floor((current_frame / (60 * fps)) - (hours * 60)));
				Console.WriteLine(current_frame);
				int seconds = Convert.ToInt16(Math.Floor(((current_frame / (60 * fps)) * 60) - ((hours * 60 * 60) + (minutes * 60))));
				int frames = Convert.ToInt16(Math.Floor(current_frame - ((hours * 60 * 60 * fps) + (minutes * 60 * fps) + (seconds * fps))));

				string totalTime;
				// Pads each part below 10 with a leading zero, matching the current-time
				// formatter.
				if (hours < 10)
				{
					totalTime = "0" + hours + ":";
				}
				else totalTime = hours + ":";
				if (minutes < 10)
				{
					totalTime += "0" + minutes + ":";
				}
				else
					totalTime += minutes + ":";
				if (seconds < 10)
				{
					totalTime += "0" + seconds + ":";
				}
				else
					totalTime += seconds + ":";
				if (frames < 10)
				{
					totalTime += "0" + frames;
				}
				else
					totalTime += frames;
				// Added together so both lists keep the same length and order.
				tmp_return_list.frame.Add(current_frame);
				tmp_return_list.timecode.Add(totalTime);
			}
			return tmp_return_list;
		}
		public void BlendToTime(string TimelineName, string time, double blendDuration, bool play)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			// The string is split again for each part; a part that is not a number throws
			// FormatException.
			double hours = Convert.ToDouble(time.Split(':')[0]);
			double minutes = Convert.ToDouble(time.Split(':')[1]);
			double seconds = Convert.ToDouble(time.Split(':')[2]);
			double frames = Convert.ToDouble(time.Split(':')[3]);
			// Read while Timelines.handle still holds the timeline looked up above.
			int fps = Convert.ToInt16(new Timelines.Timeline(client).getFps());

			double total_frames = hours * 60 * 60 * fps;
			total_frames += minutes * 60 * fps;
			total_frames += seconds * fps;
			total_frames += frames;

			// play selects transport mode 1, otherwise mode 0.
			if (play)
			{
				new Timelines.Timeline(client).setTransportMode(1);
			}
			else
				new Timelines.Timeline(client).setTransportMode(0);
			// Blends to the computed frame over blendDuration on the same timeline.
			new Timelines.Timeline(client).blendToTime(total_frames, blendDuration);
		}
		/// <summary>
		/// Selects the timeline in Timelines.handle and passes the cue handle to blendToThis as an
		/// argument.
		/// </summary>
		public void BlendToThis(string TimelineName, long handle, double blendDuration)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			new Timelines.Cue(client).blendToThis(handle, blendDuration);
		}
		/// <summary>
		/// Maps each cue's operation code to a label: 0 None, 1 Play, 2 Pause, 3 Stop, 4 Jump. Any
		/// other code gives an empty string, so the list stays aligned with getCues.
		/// </summary>
		public List<string> CueGetCuesOperationList(string TimelineName)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			List<long> list = new Timelines.Timeline(client).getCues();
			List<string> Operation_list = new List<string>();
			for (int i = 0; i < list.Count; i++)
			{
				Timelines.handle = list[i];
				int Operation = new Timelines.Cue(client).getOperation();
				string modus = "";
				// Codes outside 0 to 4 match no case and keep the empty label.
				switch (Operation)
				{
					case 0:
						modus = "None";
						break;
					case 1:
						modus = "Play";
						break;
					case 2:
						modus = "Pause";
						break;
					case 3:
						modus = "Stop";
						break;
					case 4:
						modus = "Jump";
						break;
				}
				Operation_list.Add(modus);
			}
			return Operation_list;
		}
		/// <summary>
		/// Gives each cue's jump goal time as a string, using the current culture, for jump cues
		/// (operation 4), and an empty string for all others, one entry per cue.
		/// </summary>
		public List<string> CueGetCuesJumpTargetList(string TimelineName)
		{
			Timelines.handle = new Timelines(client).getTimelineFromName(TimelineName);
			List<long> list = new Timelines.Timeline(client).getCues();
			List<string> JumpTarget_list = new List<string>();
			for (int i = 0; i < list.Count; i++)
			{
				Timelines.handle = list[i];
				int Operation = new Timelines.Cue(client).getOperation();
				string modus = "";
				switch (Operation)
				{
					case 0:
						modus = "";
						break;
					case 1:
						modus = "";
						break;
					case 2:
						modus = "";
						break;
					case 3:
						modus = "";
						break;
					// The goal time is read only for jump cues, while Timelines.handle still holds
					// this cue.
					case 4:
						modus = new Timelines.Cue(client).getJumpGoalTime().ToString();
						break;
				}
				JumpTarget_list.Add(modus);
			}
			return JumpTarget_list;
		}
		#endregion
		/// <summary>
		/// Session calls pass their argument through to a new Session on the shared client.
		/// </summary>
		public void closeApp(bool saveProject)
		{
			new Session(client).closeApp(saveProject);
		}
		public void loadProject(string path)
		{
			new Session(client).loadProject(path);
		}
		public void saveProject()
		{
			new Session(client).saveProject();
		}
		public void saveProjectAs(string path)
		{
			new Session(client).saveProjectAs(path);
		}
		/// <summary>
		/// Sets whether replies show context, through Utility.
		/// </summary>
		public void setShowContextInReplies(bool doShow)
		{
			new DalraNia.Pixera.Utility(client).setShowContextInReplies(doShow);
		}
		/// <summary>
		/// Forwards to Utility.pollMonitoring and returns its JObject list unchanged.
		/// </summary>
		public List<JObject> poolMonitoring()
		{
			return new DalraNia.Pixera.Utility(client).pollMonitoring();
		}
		/// <summary>
		/// Returns whether Utility reports the named function as available.
		/// </summary>
		public bool getHasFunction(string function)
		{
			return new DalraNia.Pixera.Utility(client).getHasFunction(function);
		}
		/// <summary>
		/// Forwards the name, expected frequency and damping in milliseconds to
		/// Direct.registerScreen unchanged.
		/// </summary>
		public void registerScreen(string name, int expectedFrequency, int dampingMs)
		{
			new Direct(client).registerScreen(name, expectedFrequency, dampingMs);
		}
		/// <summary>
		/// Calls only Utility.subscribeMonitoringSubject; it takes no arguments and returns
		/// nothing.
		/// </summary>
		public void poolTimelinePosition()
		{
			new DalraNia.Pixera.Utility(client).subscribeMonitoringSubject();
		}
	}
}
