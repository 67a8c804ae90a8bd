using Json;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Static wrapper around the Android analytics bridge. Only main page shown and custom events reach
/// the native side; every other Log method is empty.
/// </summary>
public class TalkingData
{
    #region JavaClass
    private static AndroidJavaClass javaClass;
    #endregion
    /// <summary>
    /// 初始化TD
    /// </summary>
    public static void Init()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // The name must match the Java bridge class in the Android build. Off Android the
            // field stays null, which the platform checks below allow for.
            javaClass = new AndroidJavaClass("talkingData.TalkingDataJSB");
        }
        // Each call to Init also reports one main page shown event.
        TalkingData.LogMainPageShow();
    }
    public static void LogMainPageShow()
    {
        // On Android, Init must run first, or javaClass is still null here.
        if (Application.platform == RuntimePlatform.Android)
        {
            javaClass.CallStatic("LogMainPageShow");
        }
    }
    /// <summary>
    /// 任务开始 questIndex–任务序列号   questName–任务名称 progress—进度，这里保持0 times– 第几次尝试
    /// </summary>
    public static void LogQuestBegin(int questIndex, string questName, int progress, int times)
    {
    }
    public static void LogCustomEvent(string eventId, string paramKey, string paramValue)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // The three strings are passed in this order as the arguments of the static Java
            // method.
            javaClass.CallStatic("LogCustomEvent", eventId, paramKey, paramValue);
        }
    }
    /// <summary>
    /// 任务成功
    /// </summary>
    public static void LogQuestCompleted(int questIndex, string questName, int progress, int times)
    {
    }
    /// <summary>
    /// 任务失败 questIndex–任务序列号   questName–任务名称   progress—进度，这里保持0 times ：第几次尝试
    /// </summary>
    public static void LogQuestFailed(int questIndex, string questName, int progress, int times)
    {
    }
    /// <summary>
    /// 道具购买
    /// </summary>
    public static void LogBuy(string itemName)
    {
    }
    /// <summary>
    /// 道具出售情况 itemName—道具名 itemNum—购买的道具数量 itemTotalPrice—总的消费额度（需要保留两位小数，默认代币的比例是100：1，比如1代币=1元）
    /// </summary>
    public static void LogSell(string itemName, long itemNum, double itemTotalPrice)
    {
    }
    /// <summary> 
    /// 充值成功（充值，购买少量消耗代币道具类的，可以用此事件）
    /// </summary>
    /// <param name="transactionId">交易流水号 只支持单次购买，非积攒购买类</param>
    /// <param name="paymentType">充值的渠道-如支付宝，微信</param>
    /// <param name="currencyType">充值方式：清阅APIdoc Currency code列表，比如人民币CNY</param>
    /// <param name="realCoinNum">现金数量</param>
    /// <param name="virtualCoinNum">游戏币数量</param>
    /// <param name="iapName">道具id</param>
    /// <param name="iapNum">道具数量</param>
    public static void LogPaySuccess(string transactionId, string paymentType, string currencyType, double realCoinNum, long virtualCoinNum, string iapName, long iapNum)
    {
    }
    /// <summary>
    /// 包月订阅
    /// </summary>
    /// <param name="subscriptionId">编号 每次订阅都不同的</param>
    /// <param name="paymentType">充值渠道-如支付宝，微信</param>
    /// <param name="currencyType">充值方式：清算APIdoc Currency code列表，比如人民币CNY</param>
    /// <param name="realCoinNum">现金数量</param>
    public static void LogSubscribe(string subscriptionId, string paymentType, string currencyType, double realCoinNum)
    {
    }
    /// <summary>
    /// 广告加载
    /// </summary>
    /// <param name="advType">广告位</param>
    /// <param name="isReady">加载成功还是失败</param>
    public static void LogAdvReady(string trigger, AdvertType advType, bool isReady)
    {
    }
    /// <summary>
    /// 广告打开
    /// </summary>
    /// <param name="advType">广告位</param>
    public static void LogAdvOpen(string trigger, AdvertType advType)
    {
    }
    /// <summary>
    /// 广告内容展示
    /// </summary>
    /// <param name="advType">广告位</param>
    public static void LogAdvContentShow(string trigger, AdvertType advType)
    {
    }
    /// <summary>
    /// 广告点击事件
    /// </summary>
    /// <param name="advType">广告位</param>
    public static void LogAdvContentClick(string trigger, AdvertType advType)
    {
    }
    /// <summary>
    /// 奖励类视频广告奖励播放完成的事件
    /// </summary>
    public static void LogAdvRewarded(string trigger)
    {
    }
    /// <summary>
    /// 广告关闭
    /// </summary>
    /// <param name="advType">广告位</param>
    public static void LogAdvClose(string trigger, AdvertType advType)
    {                 
    }
    public static void LogRegister()
    {
    }
    public static void LogLogin(string accountId, string accountLevel)
    {
    }
    /// <summary>
    /// Nothing is read here; callers get no file content.
    /// </summary>
    public static string GetCloudFileContent(string fileName)
    {
        return "";
    }
	public static void LogFlurry(string eventId, Dictionary<string, string> parameters)
	{
	}

    public static void LogBranch()
    {
    }
}
