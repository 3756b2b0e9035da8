// Stand-in for the game's ad service: it shows and fetches nothing. It reports what it was asked
// through Debug.Log and keeps whether a banner is up and how many videos were asked for.
using UnityEngine;

public class AdsManager : MonoBehaviour
{
    public static AdsManager Instance { get; private set; }

    public bool BannerUp { get; private set; }
    public int VideosAsked { get; private set; }

    void Awake()
    {
        Instance = this;
    }

    public void ShowBanner()
    {
        Debug.Log("AdsManager: ShowBanner");
        BannerUp = true;
    }

    public void RemoveBanner()
    {
        Debug.Log("AdsManager: RemoveBanner");
        BannerUp = false;
    }

    public void ShowVideo()
    {
        Debug.Log("AdsManager: ShowVideo");
        VideosAsked++;
    }
}
