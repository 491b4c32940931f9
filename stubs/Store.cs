// Stand-in for the app store through which Room 2 is bought. Nothing is bought here: it answers unpaid
// unless a test's own call sets the purchase.
public static class Store
{
    static bool s_Room2Purchased = false;

    public static bool IsRoom2Purchased()
    {
        return s_Room2Purchased;
    }

    public static void SetRoom2PurchasedForTest(bool purchased)
    {
        s_Room2Purchased = purchased;
    }
}
