/*
 * Defines the set of topic identifiers for messages routed through a mediator. Each member has a
 * fixed integer value and a StringValue attribute that gives it a readable label. The numbers fall
 * into loose bands: small values for dock, category, carousel and panel actions, the 100s for view
 * changes, the 150s for demo modes, the 450s for media and playlists, and the 500s for dock and
 * bar controls.
 */
namespace FENROZA.Common.Utility.Mediator
{
    /// <summary>
    /// Every member sets its value explicitly. Adding or reordering members therefore never
    /// renumbers existing ones. C# still compiles if two members share a number, but those two
    /// topics then compare equal and cannot be told apart, so each new value has to be checked
    /// against the whole list.
    /// </summary>
    public enum MediatorTopic
    {
        /// <summary>
        /// Zero is default(MediatorTopic), so an uninitialised topic field or a cast from 0 reads
        /// as Undefined rather than as a real topic.
        /// </summary>
        [StringValue("Undefined")]
        Undefined = 0, 
        [StringValue("Dock Category Clicked")]
        DockCategoryItemClickedTopic = 1,
        [StringValue("Search Clicked")]
        DockSearchClickedTopic = 2,
        [StringValue("Settings Clicked")]
        DockSettingsClickedTopic = 3,
        [StringValue("Category Changed")]
        CategoryChangedTopic = 4,
        [StringValue("Category Reload")]
        CategoryReloadTopic = 5,
        [StringValue("Clicked HomePage")]
        EnteredHomePageTopic = 8,
        [StringValue("Clicked Content on Home")]
        HomeScreenContentClicked = 9,
        [StringValue("Groups Changed")]
        GroupsChanged = 10,
        [StringValue("File Crawler Update")]
        FileCrawlerUpdate = 11,
        /// <summary>
        /// This member sits next to FileCrawlerUpdate (11), but its value 111 falls in the 100s
        /// view band just after ExitMiniView (110). Any new view topic numbered 111 would collide
        /// with it.
        /// </summary>
        [StringValue("File Crawler Complete")]
        FileCrawlerComplete = 111,
        [StringValue("Web Page Navigation")]
        WebPageNavigationRequest = 12,
        [StringValue("Content Collection Load Complete")]
        ContentCollectionLoadComplete = 13,
        [StringValue("Set Window State")]
        SetWindowState = 14,
        [StringValue("Key Up Event")]
        KeyUpTopic = 15,
        [StringValue("Internet Connectivity Changed")]
        InternetConnectivityChanged = 16,
        [StringValue("Close Category View")]
        CloseCategoryView = 17,
        /// <summary>
        /// Value 18 is skipped, as are 6 and 7 above. Numbers in gaps like these are free for new
        /// topics.
        /// </summary>
        [StringValue("Add Carousel Row")]
        CarouselAddRowTopic = 19,
        [StringValue("Remove Carousel Row")]
        CarouselRemoveRowTopic = 20,
        [StringValue("Rows Lock Changed")]
        CarouselRowsLockChanged = 21,
        [StringValue("DirectX Visibility Changed")]
        DirectXVisibilityChanged = 22,
        [StringValue("Top Dock Enable")]
        TopDockEnable = 23,
        [StringValue("Bottom Dock Enable")]
        BottomDockEnable = 24,
        [StringValue("Carousel Sort Changed")]
        CarouselSortSelected = 25,
        /// <summary>
        /// The label text does not have to match the member name, as here and on
        /// EnteredHomePageTopic. Code that reads the label gets the attribute string, not the
        /// identifier.
        /// </summary>
        [StringValue("Carousel labels changed")]
        CarouselResetLabels = 26,
        [StringValue("Web Browser Requested to come into View")]
        WebBrowserPopupRequest = 27,
        [StringValue("Update Category Title")]
        UpdateCategoryTitle = 28,
        [StringValue("Web Browser Is Visible")]
        WebBrowserVisible = 29,
        [StringValue("Enter Transcoder Full View")]
        EnterTranscoderFullView = 30,
        [StringValue("Exit Transcoder Full View")]
        ExitTranscoderFullView = 31,
        [StringValue("Add ContentItem To Transcoder")]
        AddContentItemToTranscoder = 32,
        [StringValue("Enter UploadShare Full View")]
        EnterUploadShareFullView = 40,
        [StringValue("Exit UploadShare Full View")]
        ExitUploadShareFullView = 41,
        [StringValue("Add ContentItem To UploadShare")]
        AddContentItemToUploadShare = 42,
        [StringValue("Enter Comment on Item")]
        EnterCommentOnItem = 43,
        [StringValue("Exit Comment on Item")]
        ExitCommentOnItem = 44,
        [StringValue("Add ContentItem To Comment On")]
        AddContentItemToCommentOn = 45,
        [StringValue("Removable Devices Available")]
        RemovableDevicesAvailable = 50,
        [StringValue("Removeable Devices UnAvailable")]
        RemovableDevicesUnAvailable = 51,
        [StringValue("Removeable Devices Clicked")]
        RemovableDevicesClicked = 52,
        [StringValue("New Social Media")]
        NewSocialMedia = 60,
        /// <summary>
        /// From here some labels are written without spaces, the same as the member name. Anything
        /// that parses or displays labels should not assume a particular format.
        /// </summary>
        [StringValue("UserSettingsUpdated")]
        UserSettingsUpdated = 70,
        [StringValue("EnterTask")]
        EnterTask = 74,
        [StringValue("ExitTask")]
        ExitTask = 75,
        [StringValue("EnterEmbeddedApp")]
        EnterEmbeddedApp = 76,
        [StringValue("ExitEmbeddedApp")]
        ExitEmbeddedApp = 77,
        /// <summary>
        /// The 100s band starts here. Values 102 and 103 are unused, and 111 is already taken
        /// further up the file.
        /// </summary>
        [StringValue("Leaving View")]
        LeavingViewTopic = 100,
        [StringValue("Send To Far View")]        
        SendToFarView = 101,
        [StringValue("Enter Far View")]
        EnterFarViewTopic = 104,
        [StringValue("Enter Near View")]
        EnterNearViewTopic = 105,
        [StringValue("Enter Full View")]
        EnterFullViewTopic = 106,
        [StringValue("Enter FullScreen View")]
        EnterFullScreenViewTopic = 107,
        [StringValue("Enter MiniViewer")]
        EnterMiniView = 108,
        [StringValue("Exit FullScreen View")]
        ExitFullScreenViewTopic = 109,
        [StringValue("Exit Mini Viewer")]
        ExitMiniView = 110,
        /// <summary>
        /// Demo-mode topics use 150–152 and 155–156, which leaves 153 and 154 unused.
        /// </summary>
        [StringValue("Carousel Demo Mode Entered")]
        CarouselDemoModeEnter = 150,
        [StringValue("Carousel Demo Mode Exited")]
        CarouselDemoModeExit = 151,
        [StringValue("Carousel State Changed")]
        CarouselDemoStateChanged = 152,
        [StringValue("Vision Demo Enter")]
        VisionDemoEnter = 155,
        [StringValue("Vision Demo Exit")]
        VisionDemoExit = 156,
        /// <summary>
        /// The media and playlist band runs from 450 to 467. Values 457 and 458 are left unused
        /// between PlayMusicFromPlaylist and RequestNextVideoFromPlaylist.
        /// </summary>
        [StringValue("Fusion Media Player Loaded")]
        FusionMediaPlaylerLoaded = 450,
        [StringValue("Fusion Media Player Media Ended")]
        FusionMediaPlaylerMediaEnded = 451,
        [StringValue("Media Playing")]
        MediaPlaying = 452,
        [StringValue("Video Playing")]
        VideoPlaying = 453,
        [StringValue("Music Playing")]
        MusicPlaying = 454,
        [StringValue("Play Video From Playlist")]
        PlayVideoFromPlaylist = 455,
        [StringValue("Play Music From Playlist")]
        PlayMusicFromPlaylist = 456,
        [StringValue("Request Next Video From Playlist")]
        RequestNextVideoFromPlaylist = 459,
        [StringValue("Request Previous Video From Playlist")]
        RequestPreviousVideoFromPlaylist = 460,
        [StringValue("Request Next Music From Playlist")]
        RequestNextMusicFromPlaylist = 461,
        [StringValue("Request Previous Music From Playlist")]
        RequestPreviousMusicFromPlaylist = 462,
        [StringValue("Playlist Music Mode")]
        PlaylistMusicMode = 463,
        [StringValue("Playlist Video Mode")]
        PlaylistVideoMode = 464,
        [StringValue("Playlist Broadcast")]
        PlaylistBroadcast = 465,

        [StringValue("AddToMusicPlaylist")]
        AddToMusicPlaylist = 466,

        [StringValue("AddToVideoPlaylist")]
        AddToVideoPlaylist = 467,
        /// <summary>
        /// The 500s band holds dock, bar, zoom, icon and slideshow topics, numbered one after
        /// another from 500 to 513.
        /// </summary>
        [StringValue("Dock Status Message")]
        DockStatusMessage = 500,
        [StringValue("Near View Size Changed")]
        NearViewSizeChanged = 501,
        [StringValue("Hide Bottom Bar")]
        HideBottomBar = 502,
        [StringValue("Show Bottom Bar")]
        ShowBottomBar = 503,
        [StringValue("Send To Social Sidebar")]
        SendToSocialSideBar = 504,
        [StringValue("Show All By Author")]
        ShowAllByAuthor = 505,
        [StringValue("Zoom To Item")]
        ZoomToItem = 506,
        [StringValue("Zoom To Collection")]
        ZoomToCollection = 507,
        [StringValue("Pan Carousel")]
        PanCarousel = 508,
        [StringValue("Check update required")]
        CheckUpdateRequired = 509,
        [StringValue("Busy Icon Toggled")]
        SetBusyIcon = 510,
        [StringValue("Transcode Icon Status")]
        SetTranscoderIcon = 511,
        [StringValue("Upload Icon Status")]
        SetUploadIcon = 512,
        /// <summary>
        /// This is the highest value in the 500s band, so the next free number there is 514. The
        /// trailing comma after the last member is valid C#, so a new member can be appended
        /// without editing this line.
        /// </summary>
        [StringValue("Start Slide Show")]
        StartSlideShow = 513,
    }
}
