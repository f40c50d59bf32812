/// <summary>
/// Store product IDs, matching the SKU strings that AdsManager maps to the Google store at startup.
/// </summary>
public class Constants {
    //DONT CHANGE

    public const string SKU_RemoveAdd = "remove_ads";
    public const string SKU_UL = "unlock_levels";

    public const string SKU_CASHPACK1 = "cashpack1";
    public const string SKU_CASHPACK2 = "cashpack2";
    public const string SKU_CASHPACK3 = "cashpack3";
    public const string SKU_CASHPACK4 = "cashpack4";
}
