/*
 * Shows a localized "day" label with the count, plus the localized weekday name. Setting Day
 * refreshes both texts. The weekday is the count modulo 7, so days 0, 7 and 14 show Sunday and day
 * 1 shows Monday.
 */
using UnityEngine;

public class DayCounterScript : MonoBehaviour {

	public SpriteText dayCountText;
	public SpriteText dayNameText;

	int day = 0;

	public string mondayKey = "mondayKey";
	public string tuesdayKey = "tuesdayKey";
	public string wednesdayKey = "wednesdayKey";
	public string thursdayKey = "thursdayKey";
	public string fridayKey = "fridayKey";
	public string saturdayKey = "saturdayKey";
	public string sundayKey = "sundayKey";

	public int Day
	{
		get
		{
			return day;
		}
		set
		{
			day = value;
			ShowDay (day);
		}
	}

	public void ShowDay ( int day )
	{
		LanguageDataPool.Item DayLocalizationLink = Languages.Instance.GetLocalizedItem("day");
		
		Languages.Instance.ApplyProperties(dayCountText, DayLocalizationLink);
		
		// Display day count with respective day value
		dayCountText.Text = Languages.Instance.GetLocalizedValue(DayLocalizationLink)+" "+day;
		
		// Display day name, with day of the week key sent
		Languages.Instance.SimpleLocalization(dayNameText, GetDayNameKey ( day ));
	}



	string GetDayNameKey ( int dayCount )
	{
		// Negative counts give a negative remainder, e.g. -1 % 7 = -1. No case matches that, so
		// the method logs a warning and falls back to mondayKey.
		int dayOfTheWeek = dayCount % 7;

		switch ( dayOfTheWeek )
		{
			case 1:	return mondayKey;
			case 2: return tuesdayKey;
			case 3: return wednesdayKey;
			case 4: return thursdayKey;
			case 5: return fridayKey;
			case 6: return saturdayKey;
			case 0: return sundayKey;
		}

		Debug.LogWarning("Unknown day");

		return mondayKey;
	}

	public bool IsSunday () {
		return ( Day % 7 == 0 );
	}
}
