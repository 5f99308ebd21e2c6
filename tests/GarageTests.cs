/*
 * Garage tests enter the garage from the main menu and work its car, paint, wheel and upgrade
 * shops. ToGarage starts the game with a chosen Cash pref. Each test then feeds Do steps that
 * click a script's method, set prefs or let game time pass. Checks look at shown panels, texts,
 * saved prefs and the colours and wheels on the garage cars. Prices are read off the Cash pref:
 * the drop between two reads is what a purchase cost.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The garage: its cars and its paint, wheel and upgrade shops.</summary>
public class GarageTests
{
    /// <summary>
    /// The default cash of 0 leaves every paid item out of reach, which the not-enough-cash checks
    /// rely on.
    /// </summary>
    static void ToGarage(int cash = 0)
    {
        Start();
        Do("pref Cash " + cash, "click MainMenu GaragePanal", "wait 0.1");
    }

    /// <summary>
    /// Reads the colour in one material slot of one car's body. The garage's first child holds one
    /// child per car, picked here by car index, and each car's first child carries the painted
    /// renderer.
    /// </summary>
    static Color Paint(int car, int slot = 0) =>
        Find("Garage").transform.GetChild(0).GetChild(car).GetChild(0).GetComponent<MeshRenderer>().materials[slot].color;

    [Fact]
    public void BrowseAndBuyCars()
    {
        ToGarage();
        // carcounterDra takes a zero-based car index, so 1 shows the second car, Car2.
        Do("click CarSelection carcounterDra 1", "wait 0.1");
        Assert.Equal(" Proton Preve ", Text("VehicleName"));
        Assert.True(Shown("Car2"));
        Assert.False(Shown("Car1"));
        Assert.True(Shown("cardetails2"));
        Assert.True(Shown("car2Play"));
        Do("click CarSelection Car2ButtonClicked");
        Assert.True(Shown("notenoughCash"));
        Do("click CarSelection notEnogh");
        Assert.False(Shown("notenoughCash"));

        Do("pref Cash 5000", "wait 0.1", "click CarSelection Car2ButtonClicked", "wait 0.1");
        Assert.Equal(2, Pref("Car2Unlock"));
        // Car 2 costs 3000: cash goes from 5000 to 2000. Car2Unlock stores the car number 2, while
        // SelectedCar stores its index 1.
        Assert.Equal(2000, Pref("Cash"));
        Assert.True(Shown("car2Button"));
        Assert.False(Shown("car2Play"));
        Assert.Equal(1, Pref("SelectedCar"));

        Do("click CarSelection carcounterDra 2", "wait 0.1", "click CarSelection back", "wait 0.6");
        // The garage is still up 0.6 s after back and gone 0.2 s later, so leaving takes between
        // 0.6 and 0.8 s.
        Assert.True(Shown("Garage"));
        Do("wait 0.2");
        Assert.False(Shown("Garage"));
        Assert.True(Shown("Menu"));
        // Index 2 showed a locked car, so leaving keeps index 1, the car last bought.
        Assert.Equal(1, CarSelection.carcounter);
    }

    [Fact]
    public void PaintShop()
    {
        ToGarage(7000);
        Do("click ModificationPanal Color");
        Assert.True(Shown("PaintPanel"));
        Assert.True(Shown("ColorBack"));
        Assert.False(Shown("GarageButtons"));
        Do("click ModificationPanal Wheel");
        Assert.True(Shown("WheelPanel"));
        Assert.False(Shown("PaintPanel"));
        Do("click ModificationPanal Upgrade");
        Assert.True(Shown("CarModification"));
        Do("click ModificationPanal Back");
        Assert.True(Shown("GarageButtons"));
        Assert.False(Shown("CarModification"));

        Do("click ModificationPanal Color", "click ModificationColor color 3");
        Assert.Equal(Color.red, Paint(0));
        Assert.True(Shown("ColorBuyButton"));
        Do("click ModificationColor BackButton");
        // Back after a preview that was not bought returns the car to white.
        Assert.Equal(Color.white, Paint(0));
        Do("click ModificationColor color 3", "click ModificationColor Purchase");
        Assert.Equal(1, Pref("cars0_3"));
        Assert.Equal(3, Pref("cars0"));
        // One colour costs 2000: cash goes from 7000 to 5000. cars0_3 marks colour 3 owned for car
        // index 0, and cars0 holds the colour in use.
        Assert.Equal(5000, Pref("Cash"));
        Assert.False(Shown("ColorBuyButton"));

        // Car 2 keeps its bought colour after a locked preview, and each car keeps its own.
        Do("click CarSelection carcounterDra 1", "click CarSelection Car2ButtonClicked", "wait 0.1",
            "click ModificationColor color 6", "click ModificationColor Purchase", "click ModificationColor color 8");
        Assert.Equal(Color.black, Paint(1));
        Do("click ModificationColor BackButton");
        // Colour 8 was only previewed, so Back returns car 2 to colour 6, which it bought.
        Assert.Equal(Color.cyan, Paint(1));
        Assert.Equal(6, Pref("cars1"));
        Do("click CarSelection carcounterDra 0");
        Assert.Equal(Color.red, Paint(0));
        Do("click CarSelection carcounterDra 1");
        Assert.Equal(3, Pref("cars0"));
        Assert.Equal(6, Pref("cars1"));

        // Car 12's colour leaves car 2's free white owned; car 5's doors come back with its body.
        Do("pref Cash 8000", "pref Car12Unlock 12", "pref Car5Unlock 5", "wait 0.1", "click CarSelection carcounterDra 11",
            "click ModificationColor color 5", "click ModificationColor Purchase", "click CarSelection carcounterDra 1",
            "click ModificationColor color 1");
        Assert.False(Shown("ColorBuyButton"));
        Do("click CarSelection carcounterDra 4", "click ModificationColor color 3", "click ModificationColor BackButton");
        // Index 4 is car 5, unlocked through the Car5Unlock pref above.
        Assert.Equal(Color.white, Get<MeshRenderer>("Door1").material.color);

        // Colours 9 and 7 paint both of car 2's materials, 9 in its lavender.
        Color lavender = Color.HSVToRGB(251f / 360f, 0.25f, 150f / 255f);
        Do("click CarSelection carcounterDra 1", "click ModificationColor color 9", "click ModificationColor Purchase");
        Assert.Equal(lavender, Paint(1));
        Assert.Equal(lavender, Paint(1, 1));
        Do("click ModificationColor color 7", "click ModificationColor Purchase");
        // Colour 7 paints the second material blue, and the dropped preview of colour 8 leaves
        // that blue in place.
        Assert.Equal(Color.blue, Paint(1, 1));
        Do("click ModificationColor color 8", "click ModificationColor BackButton");
        Assert.Equal(Color.blue, Paint(1, 1));

        // Back from a locked car races the last owned car in its saved colour, on both materials.
        Do("click CarSelection carcounterDra 10", "wait 0.1", "click CarSelection back", "wait 1");
        ToLevel(1);
        Do("wait 0.1");
        GameObject model = Find("CarModels").transform.GetChild(1).gameObject;
        Assert.True(model.activeInHierarchy);
        // Car index 1 is the one driven, so the first model stays inactive.
        Assert.False(Find("CarModels").transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal(Color.blue, model.transform.GetChild(0).GetComponent<MeshRenderer>().materials[1].color);
        // Colour 9 was already bought earlier, so choosing it without Purchase is enough for the
        // next race to show it on the second material.
        Do("click PauseGame Paused", "wait 0.3", "click PauseGame Home", "wait 0.1", "click MainMenu GaragePanal", "wait 0.1",
            "click ModificationColor color 9", "click CarSelection back", "wait 1");
        ToLevel(1);
        Do("wait 0.1");
        Assert.Equal(lavender, Find("CarModels").transform.GetChild(1).GetChild(0).GetComponent<MeshRenderer>().materials[1].color);
    }

    [Fact]
    public void WheelShop()
    {
        ToGarage(2000);
        Do("click ModificationPanal Wheel", "click ModificationWheel WheeelChange 3", "wait 0.1");
        // Wheel sets are children of the car: child 1 is active by default, and child 3 is the set
        // for wheel 3.
        Transform car = Find("Garage").transform.GetChild(0).GetChild(0);
        Assert.True(car.GetChild(3).gameObject.activeSelf);
        Assert.False(car.GetChild(1).gameObject.activeSelf);
        Assert.True(Shown("WheelBuyButton"));
        Do("click ModificationWheel BackButton", "wait 0.1");
        Assert.True(car.GetChild(1).gameObject.activeSelf);
        Assert.False(Shown("WheelBuyButton"));
        Do("click ModificationWheel WheeelChange 3", "click ModificationWheel Purchase", "wait 0.1");
        Assert.Equal(1, Pref("CarNo0_3"));
        Assert.Equal(3, Pref("CarNo0"));
        // Wheel 3 costs 2000, all the cash given, so Cash ends at 0. CarNo0_3 marks it owned, and
        // CarNo0 holds the wheel in use.
        Assert.Equal(0, Pref("Cash"));
        Assert.True(car.GetChild(3).gameObject.activeSelf);
        // With no cash left, wheel 7 is only previewed, and Back returns to the bought wheel 3.
        Do("click ModificationWheel WheeelChange 7", "click ModificationWheel BackButton", "wait 0.1");
        Assert.True(car.GetChild(3).gameObject.activeSelf);
        Assert.Equal(3, Pref("CarNo0"));

        // Car 12's free wheel 1 is not car 2's wheel 11.
        Do("pref Car12Unlock 12", "click CarSelection carcounterDra 11", "click CarSelection carcounterDra 1",
            "click ModificationWheel WheeelChange 11");
        Assert.True(Shown("WheelBuyButton"));
    }

    [Fact]
    public void UpgradeShop()
    {
        ToGarage();
        Do("click ModificationPanal Upgrade", "wait 0.1", "click CarModification userFunction 1", "wait 0.1");
        // userFunction 1 is priced 5000 and userFunction 3 is priced 10000, as read from
        // priceText.
        Assert.Equal(" $ 5000", Text("priceText"));
        Assert.True(Shown("Acceleration"));
        Do("click CarModification AccelerationPower");
        Assert.True(Shown("notenoght"));
        Do("click CarModification okaayy");
        Assert.False(Shown("notenoght"));

        Do("pref Cash 5000", "wait 0.1", "click CarModification AccelerationPower", "wait 0.1");
        // The upgrade takes all 5000 and is saved per car index, here 0.
        Assert.Equal(1, Pref("AccelerationPower0"));
        Assert.Equal(0, Pref("Cash"));
        Assert.False(Shown("Acceleration"));
        Do("click CarModification userFunction 3", "wait 0.1");
        Assert.Equal(" $ 10000", Text("priceText"));
        Assert.True(Shown("Speed"));
    }
}
