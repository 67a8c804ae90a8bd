/// <summary>
/// Members use implicit values 0 to 9. Inserting or reordering shifts every later value. None is 0,
/// the default.
/// </summary>
public enum AdvertType
{
    /// <summary>
    /// 默认广告，代表切字广告
    /// </summary>
    None,

    /// <summary>
    /// 信息流原生广告样式视频
    /// </summary>
    NativeMsgFlow,

    /// <summary>
    /// 横幅
    /// </summary>
    Banner,

    /// <summary>
    /// 插屏
    /// </summary>
    TableScreen,

    /// <summary>
    /// 原生广告样式视频
    /// </summary>
    Native,

    /// <summary>
    /// 激励视频
    /// </summary>
    ExcitationVideo,

    /// <summary>
    /// 全屏视频
    /// </summary>
    FullScreenVideo,

    /// <summary>
    /// 上下滑动视频
    /// </summary>
    DrawFeedVideo,


    /// <summary>
    /// 开屏
    /// </summary>
    OpenScreen,

    /// <summary>
    /// 激励视频
    /// </summary>
    CachedRewardVideo
};
