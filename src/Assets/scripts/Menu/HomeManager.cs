using UnityEngine;

public class HomeManager : MonoBehaviour {

    public static HomeManager _homeManager;

    void Awake() {
        _homeManager = this;
    }

    public void ChangeCoin(int price)
    {
        PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - price);
        print("Coin: " + PlayerPrefs.GetInt("Coin"));
    }
}
