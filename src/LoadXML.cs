/*
 * Reads the ADSettings XML asset from Resources once, in Awake, and publishes its values as static
 * fields that other scripts read: ad IDs, a timer and request limit, page settings, action names
 * and four lists of strings. Each single value comes from the root's child element of the same
 * name. Each list holds the inner text of every child of its element, in document order.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class LoadXML : MonoBehaviour {
	public static bool ForMobile;
	public static string ADMOB_ID, CHARTBOOST_ID, CHARTBOOST_ID2, imgLinkTo;
	public static float AdmobTimer;
	public static int AdmobMaxReq;
	public static string MENU_page, INGAME_page, LEVELCOMPLETE_page, LEVELFAIL_page;
	public static List<string> MENUfs, INGAMEfs, LEVELCOMPLETEfs, LEVELFAILfs;
	public static string ACTION_Admob, ACTION_Chart, ACTION_Rate, ACTION_Promo;

	// Reads the ad settings shipped in Resources before gameConfigs.Start uses them.
	void Awake () {
		XmlDocument doc = new XmlDocument();
		// A missing asset, a missing element or an unparsable value throws and ends Awake at that
		// point, so the fields after it keep whatever they held before.
		doc.LoadXml(((TextAsset)Resources.Load("ADSettings")).text);
		XmlElement root = doc.DocumentElement;
		// bool.Parse accepts only true or false, in any letter case.
		ForMobile = bool.Parse(root["ForMobile"].InnerText);
		ADMOB_ID = root["ADMOB_ID"].InnerText;
		CHARTBOOST_ID = root["CHARTBOOST_ID"].InnerText;
		CHARTBOOST_ID2 = root["CHARTBOOST_ID2"].InnerText;
		imgLinkTo = root["imgLinkTo"].InnerText;
		// float.Parse and int.Parse use the current culture here, so the decimal mark in
		// AdmobTimer must match the machine's locale.
		AdmobTimer = float.Parse(root["AdmobTimer"].InnerText);
		AdmobMaxReq = int.Parse(root["AdmobMaxReq"].InnerText);
		MENU_page = root["MENU_page"].InnerText;
		INGAME_page = root["INGAME_page"].InnerText;
		LEVELCOMPLETE_page = root["LEVELCOMPLETE_page"].InnerText;
		LEVELFAIL_page = root["LEVELFAIL_page"].InnerText;
		ACTION_Admob = root["ACTION_Admob"].InnerText;
		ACTION_Chart = root["ACTION_Chart"].InnerText;
		ACTION_Rate = root["ACTION_Rate"].InnerText;
		ACTION_Promo = root["ACTION_Promo"].InnerText;
		MENUfs = actions(root["MENUfs"]);
		INGAMEfs = actions(root["INGAMEfs"]);
		LEVELCOMPLETEfs = actions(root["LEVELCOMPLETEfs"]);
		LEVELFAILfs = actions(root["LEVELFAILfs"]);
	}

	/// <summary>
	/// An element with no children gives an empty list, not null.
	/// </summary>
	static List<string> actions(XmlElement page){
		List<string> list = new List<string>();
		foreach (XmlNode action in page.ChildNodes) list.Add(action.InnerText);
		return list;
	}
}
