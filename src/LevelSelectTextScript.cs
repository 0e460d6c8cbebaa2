/*
 * Localizes one UI Text label once, when its object starts. The label's game object name picks a
 * string, and the saved "Language" preference picks which set of strings and which font resource
 * apply. Start first fills three data-driven labels from PlayerPrefs. It then walks one else-if
 * chain per language: 1 English, 2 Chinese, 3 Finnish, 4 Japanese. Some branches also change font
 * size, line spacing, alignment, position or a parent's sprite. Finally the chosen font and string
 * are written to the Text component on the same object; instances share no state, and the result
 * stays fixed until a new instance starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Attach to a game object that carries a Text component. The object's name is the only lookup key,
/// so renaming an object in a scene changes which string it receives, or leaves it with none.
/// </summary>
public class LevelSelectTextScript : MonoBehaviour {

	/// <summary>
	/// Font written to the Text at the end of Start. The branches for languages 1 to 4 replace it
	/// with a loaded resource; for any other Language value it keeps whatever was assigned in the
	/// Inspector.
	/// </summary>
	public Font fontti ;
	/// <summary>
	/// Text written to the label at the end of Start. It starts as "placeholder", so an object
	/// whose name matches no branch for the current language shows that word instead of keeping its
	/// scene text.
	/// </summary>
	string teksti = "placeholder";
	/// <summary>
	/// Picks the log-in or the log-out wording for "LoginText" in the Chinese and Japanese chains;
	/// it is read only once, during Start.
	/// </summary>
	bool logged = false;

	/// <summary>
	/// Unity calls Start once per component before its first frame, so PlayerPrefs is read only
	/// here. A language change made after a label has started shows only on labels that start
	/// later, for example after a scene load.
	/// </summary>
	void Start () {


		// These three name checks run before, and apart from, the language chains. A language
		// branch that matches the same name overwrites their result, as language 2 does for
		// "Distance".
		if (this.gameObject.name == "levelnumtext") {
			// The stored level index is zero-based: a saved 0 shows "1" and a saved 4 shows "5".
			// PlayerPrefs.GetInt returns 0 for a missing key, so before any level is selected this
			// label reads "1".
			teksti = (PlayerPrefs.GetInt ("levelselect") + 1).ToString();
		}
		if (this.gameObject.name == "TheNick") {
			// Shows the stored nickname unchanged. No language chain tests "TheNick", so this
			// value reaches the final write in every language.
			teksti = (PlayerPrefs.GetString ("nimimerkki"));
		}
		if (this.gameObject.name == "Distance") {
			// Empties the label. Only the language 2 chain overrides this, with a single space.
			teksti = string.Empty;
		}
		// Only codes 1 to 4 have a branch. Any other stored value, including the 0 that GetInt
		// returns for an unset key, skips every chain: fontti keeps its Inspector value and
		// unmatched names show "placeholder".
		if (PlayerPrefs.GetInt ("Language") == 1) {//English
			// Resources.Load looks up an asset by its path inside a Resources folder, without a
			// file extension. The as-cast yields null if nothing there is a Font.
			fontti = Resources.Load("Efont") as Font;
			// Every test in a chain is an else-if, so only the first matching name applies and
			// later duplicates of that name in the same chain are never reached.
			if (this.gameObject.name == "BackToMenu") {
				teksti = "Menu";
			} else if (this.gameObject.name == "Vasen") {
				teksti = "Left";
			} else if (this.gameObject.name == "Oikee") {
				teksti = "Right";
			} else if (this.gameObject.name == "Tartu") {
				teksti = "Grab & Pull";
			} else if (this.gameObject.name == "Holdaa") {
				teksti = "Hold down Grab button to pull back";
			} else if (this.gameObject.name == "Vauhti") {
				teksti = "Speed up";
			} else if (this.gameObject.name == "Resetti") {
				teksti = "Reset level";
			} else if (this.gameObject.name == "Pauseta") {
				teksti = "Pause";
			} else if (this.gameObject.name == "Bindaukset") {
				teksti = "Keybindings";
			} else if (this.gameObject.name == "KeysHo") {
				// One label holds all six action names on separate lines. Every language keeps the
				// same six-line order: grab, left, right, speed up, restart, pause.
				teksti = "Grab & Pull\nLeft\nRight\nSpeed up\nRestart level\nPause";
			} else if (this.gameObject.name == "FullOfMyself") {
				teksti = "Fullscreen";
			} else if (this.gameObject.name == "Vasen") {
				teksti = "Left";
			} else if (this.gameObject.name == "Controlleri") {
				teksti = "Controller";
			} else if (this.gameObject.name == "Defaultit") {
				teksti = "Defaults";
			} else if (this.gameObject.name == "ikkuna") {
				teksti = string.Empty;
			} else if (this.gameObject.name == "PressAnyKey") {
				teksti = string.Empty;
				// For this label the English text is cleared and the picture comes from the
				// parent: the Image on the parent object gets a sprite loaded from Resources. The
				// object therefore needs a parent with an Image component, or this line throws.
				// The other languages give "PressAnyKey" a text string and leave the parent's
				// sprite as it is.
				transform.parent.gameObject.GetComponent<Image> ().sprite = Resources.Load("Sprites/pressanybutton1", typeof(Sprite)) as Sprite;
			} else if (this.gameObject.name == "PressAny") {
				// "PressAny" and "PressAnyKey" are separate objects; this one keeps a text string
				// in English.
				teksti = "Press any key";
			} else if (this.gameObject.name == "LooksLike") {
				teksti = "Looks like you could use some help ?";
			} else if (this.gameObject.name == "EitherWay") {
				teksti = "If you need help later, it can be accessed by pausing the game.";
			} else if (this.gameObject.name == "T1") {
				// The newline splits each level title into lines on its tile. The split points are
				// chosen separately in every language, so a title can be one line in one language
				// and two in another.
				teksti = "First\nSteps";
			} else if (this.gameObject.name == "PlayTexti") {
				teksti = "Play!    >";
			} else if (this.gameObject.name == "T2") {
				teksti = " Play-\ntime";
			} else if (this.gameObject.name == "T3") {
				teksti = " Out-\ndoors";
			} else if (this.gameObject.name == "T4") {
				teksti = "At\nGrandma's";
			} else if (this.gameObject.name == "T5") {
				teksti = "Amusement Park";
			} else if (this.gameObject.name == "T6") {
				teksti = "Tree\nHouse";
			} else if (this.gameObject.name == "T7") {
				teksti = "School\nDays";
			} else if (this.gameObject.name == "T8") {
				teksti = "Bicycle\nRepairs";
			} else if (this.gameObject.name == "Reviewtext") {
				teksti = "review";
			} else if (this.gameObject.name == "T9") {
				teksti = " At the\nCinema";
			} else if (this.gameObject.name == "T10") {
				teksti = "Sewer\nRescue";
			} else if (this.gameObject.name == "T11") {
				teksti = "Party\nHard";
			} else if (this.gameObject.name == "LevelsBeaten") {
				teksti = "Completion";
			} else if (this.gameObject.name == "T12") {
				teksti = "At Work";
			} else if (this.gameObject.name == "T13") {
				teksti = "Holiday";
			} else if (this.gameObject.name == "T14") {
				teksti = "Retirement";
			} else if (this.gameObject.name == "T15") {
				teksti = "Eldercare";
			} else if (this.gameObject.name == "SPM") {
				teksti = "Play!";
			} else if (this.gameObject.name == "CR") {
				teksti = "credits";
			} else if (this.gameObject.name == "QT") {
				// Font size changes are applied once and stay for the life of the object. Each
				// language sets its own sizes for "QT" and "OPT" or leaves the scene value:
				// English and Finnish use 13 and 17, while Chinese and Japanese keep the scene
				// sizes.
				GetComponent<Text> ().fontSize = 13;
				teksti = "quit";
			} else if (this.gameObject.name == "OPT") {
				GetComponent<Text> ().fontSize = 17;
				teksti = "options";
			} else if (this.gameObject.name == "indestructibilityTXT") {
				teksti = "indestructibility";
			} else if (this.gameObject.name == "strategyTXT") {
				teksti = "strategy aid";
			} else if (this.gameObject.name == "Continue") {
				teksti = "continue";
			} else if (this.gameObject.name == "back") {
				teksti = "exit to menu";
			} else if (this.gameObject.name == "pausetusTXT") {
				teksti = "pause";
			} else if (this.gameObject.name == "Successtext") {
				teksti = "Sharing completed!";
			} else if (this.gameObject.name == "loginbegger") {
				teksti = "Dear player\n\nPlease login with Facebook in order to see your ranking among your friends, use the share functions and save data between devices.";
			} else if (this.gameObject.name == "Sharebegger") {
				teksti = "You just achieved a very good score!\n\nYou could share your score to let your friends know.";
			} else if (this.gameObject.name == "Sharebegger2") {
				teksti = "You have beaten many levels.\n\nYou could share this info to let everyone know!";
			} else if (this.gameObject.name == "levelranktext") {
				teksti = "Level Ranking";
			} else if (this.gameObject.name == "GloveTekstiTXT") {
				teksti = "Boxing Glove grants you indestructibility for a level.\n\nYou can buy more Gloves in case you run out of them.";
			} else if (this.gameObject.name == "GlassesTekstiTXT") {
				teksti = "Glasses help you figure out a way to beat a level.\n\nYou can activate them by watching an advertisement.";
			} else if (this.gameObject.name == "optioptio") {
				teksti = "options";
			} else if (this.gameObject.name == "sfx") {
				teksti = "sound effects volume";
			} else if (this.gameObject.name == "msc") {
				teksti = "music volume";
			} else if (this.gameObject.name == "Text1") {
				// The numeric button labels are identical in every chain. They are still listed so
				// that these objects do not fall through to "placeholder".
				teksti = "1";
			} else if (this.gameObject.name == "Text3") {
				teksti = "3";
			} else if (this.gameObject.name == "RateText") {
				teksti = "If you like Grab the Bottle, please consider giving it a 5 star rating on the store to support us.\n\nYour favorable comments are very important to us.";
			} else if (this.gameObject.name == "Text0") {
				teksti = "cancel";
			} else if (this.gameObject.name == "glovebuyertxt1") {
				teksti = "You are out of boxing gloves";
			} else if (this.gameObject.name == "glovebuyertxt2") {
				teksti = "boxing glove gives you infinite hitpoints for a single level. Once used, the boxing glove lasts until you beat the level.\n\nHow many boxing gloves you would like to buy\n(Here will be prices ofc) ";
			} else if (this.gameObject.name == "lanlan") {
				teksti = "language";
			} else if (this.gameObject.name == "nohelpTXT") {
				teksti = "No help";
			} else if (this.gameObject.name == "LevelClearTXT") {
				// The level number is the active scene's build index minus 13. A scene at build
				// index 14 reads "Level 1", and one at 20 reads "Level 7". Reordering scenes in
				// the build settings changes the number shown; the Chinese, Finnish and Japanese
				// chains use the same subtraction.
				teksti = "Level " + (SceneManager.GetActiveScene().buildIndex - 13);
			} else if (this.gameObject.name == "FRIENDStxt") {
				teksti = "Friends";
			} else if (this.gameObject.name == "TOPtxt") {
				teksti = "Top 3";
			} else if (this.gameObject.name == "ShareTEXT") {
				teksti = "Share";
			} else if (this.gameObject.name.Contains("shareonfacebook")) {
				teksti = "Share screenshot on Facebook?";
			} else if (this.gameObject.name == "TextNext") {
				teksti = "Next    >";
			} else if (this.gameObject.name == "MainiNappitxt") {
				teksti = "Menu";
			} else if (this.gameObject.name == "FBTEXT1") {
				teksti = "Log in";
			} else if (this.gameObject.name == "FBTEXT") {
				teksti = "Don't Log in";
			} else if (this.gameObject.name == "FBkysely") {
				teksti = "Log out of Facebook?";
			} else if (this.gameObject.name == "Tekstiosa1") {
				// The runs of blank lines set the vertical position of the later role lines.
				// Adding or removing a newline moves every line below it. "Otsikot1" positions its
				// headings the same way.
				teksti = "Art, Game Design & Creative Direction\n\nProject lead, programming & Level Design\n\nArt & Additional graphic design\n\nProgramming & Additional Level Design\n\n\n\n\n\n\n\n\n\n\n\nArt Assist\n\nMusic\n\nSound Design & Music Assist\n\nMixing";
			} else if (this.gameObject.name == "TalvaVia") {
				teksti = "Brightpath Interactive\n   Game operations team";
			} else if (this.gameObject.name == "Otsikot1") {
				// Leading newlines push the first heading down. English uses eight of them; the
				// Chinese, Finnish and Japanese versions use nine.
				teksti = "\n\n\n\n\n\n\n\nCollaborators\n\n\n\n\n\n\n\n\n\n\nSpecial Thanks\n\n\n\n\n\n\n\nThanks";
			} else if (this.gameObject.name == "Tekstiosa3") {
				teksti = "... And very special thanks to YOU for playing!";
			} else if (this.gameObject.name == "NoInternetText") {
				teksti = "No internet connection";
			} else if (this.gameObject.name == "Placeholder") {
				teksti = "Enter your nickname";
			} else if (this.gameObject.name == "Placeholder2") {
				teksti = "Change name";
			} else if (this.gameObject.name == "Welcome") {
				teksti = "Welcome";
			} else if (this.gameObject.name == "Resogun") {
				// One letter per line stacks the word vertically. Finnish does the same, while
				// Chinese and Japanese use a horizontal string with line spacing reset to 1 and
				// size 15.
				teksti = "r\ne\ns\no\nl\nu\nt\ni\no\nn";
			} else if (this.gameObject.name == "BonusT") {
				teksti = "bonus\nlevel";
			}
		} else if (PlayerPrefs.GetInt ("Language") == 2) {
			// The Chinese chain loads the Cfont resource. It also covers "LoginText", "Ranking"
			// and "Loadingu", which the English chain does not. Names absent here keep the value
			// set before the chain, which is "placeholder" unless one of the first three checks
			// matched.
			fontti = Resources.Load("Cfont") as Font;
			if (this.gameObject.name == "Distance") {
				// Overrides the empty string set before the chain with a single space.
				teksti = " ";
			} else if (this.gameObject.name == "KeysHo") {
				// Text.lineSpacing is a multiplier of the font's line height, so 1.4 widens the
				// gaps between the six lines of this label. Only the Chinese chain sets it for
				// "KeysHo".
				GetComponent<Text> ().lineSpacing = 1.4f;
				teksti = "抓住／拉\n左\n右\n加速\n重新开始关卡\n暂停";
			} else if (this.gameObject.name == "Defaultit") {
				teksti = "默认";
			} else if (this.gameObject.name == "LooksLike") {
				teksti = "看起来你需要一些帮助";
			} else if (this.gameObject.name == "EitherWay") {
				teksti = "暂停游戏你可以获得更多帮助";
			} else if (this.gameObject.name == "FullOfMyself") {
				// Shrinks the fullscreen label to size 10. The Finnish chain uses 7, the Japanese
				// 9, and English keeps the scene size.
				GetComponent<Text> ().fontSize = 10;
				teksti = "全屏";
			} else if (this.gameObject.name == "ikkuna") {
				teksti = "窗口";
			} else if (this.gameObject.name == "Controlleri") {
				teksti = "控制器";
			} else if (this.gameObject.name == "Holdaa") {
					teksti = "按住抓取键将道具往回拉";
			} else if (this.gameObject.name == "PressAnyKey") {
				teksti = "按任意键盘开始";
			} else if (this.gameObject.name == "PressAny") {
				teksti = "按任意键";
			} else if (this.gameObject.name == "Bindaukset") {
				// More than one object can carry this name. One sized 70 in the scene keeps its
				// size, and any other is set to 12; the Japanese chain applies the same rule.
				if (GetComponent<Text> ().fontSize != 70) {
					GetComponent<Text> ().fontSize = 12;
				}
				teksti = "键";
			} else if (this.gameObject.name == "BackToMenu") {
				teksti = "菜单";
			} else if (this.gameObject.name == "Resogun") {
				// Resets spacing and size for a one-line horizontal string, in place of the
				// vertical letter stack that English and Finnish use.
				GetComponent<Text> ().lineSpacing = 1f;
				GetComponent<Text> ().fontSize = 15;
				teksti = "屏幕分辨率";
			} else if (this.gameObject.name == "T1") {
				teksti = "人生第一步";
			} else if (this.gameObject.name == "T2") {
				teksti = "孤独玩耍";
			} else if (this.gameObject.name == "T3") {
				teksti = " 外出郊游";
			} else if (this.gameObject.name == "T4") {
				teksti = "奶奶的家";
			} else if (this.gameObject.name == "T5") {
				teksti = "游乐园狂欢";
			} else if (this.gameObject.name == "T6") {
				teksti = "我的树屋";
			} else if (this.gameObject.name == "T7") {
				teksti = "学校生活";
			} else if (this.gameObject.name == "T8") {
				teksti = "修理能手";
			} else if (this.gameObject.name == "T9") {
				teksti = "吵杂影院";
			} else if (this.gameObject.name == "T10") {
				teksti = "下水道\n救援";
			} else if (this.gameObject.name == "T11") {
				teksti = "疯狂派对";
			} else if (this.gameObject.name == "T12") {
				teksti = "努力工作";
			} else if (this.gameObject.name == "T13") {
				teksti = "愉快假日";
			} else if (this.gameObject.name == "T14") {
				teksti = "退休之后";
			} else if (this.gameObject.name == "T15") {
				teksti = "人生暮年";
			} else if (this.gameObject.name == "SPM") {
				teksti = "开始游戏";
			} else if (this.gameObject.name == "CR") {
				teksti = "制作人员";
			} else if (this.gameObject.name == "QT") {
				teksti = "退出";
			} else if (this.gameObject.name == "OPT") {
				teksti = "选项";
			} else if (this.gameObject.name == "indestructibilityTXT") {
				teksti = "无敌";
			} else if (this.gameObject.name == "strategyTXT") {
				teksti = "战略辅助";
			} else if (this.gameObject.name == "Continue") {
				teksti = "继续";
			} else if (this.gameObject.name == "back") {
				teksti = "退回主菜单";
			} else if (this.gameObject.name == "pausetusTXT") {
				// alignByGeometry lines the text up by the extents of the drawn glyphs rather than
				// by font metrics. Setting localPosition to zero moves the label onto its parent's
				// origin, whatever its position in the scene; the Finnish chain does the same.
				gameObject.GetComponent<Text> ().alignByGeometry = true;
				gameObject.GetComponent<Text> ().fontSize = 65;
				gameObject.transform.localPosition = new Vector3 (0, 0, 0);
				teksti = "暂停";
			} else if (this.gameObject.name == "GloveTekstiTXT") {
				teksti = "使用红色手套允许你此关无敌。\n\n你可以购买更多的红色手套以免用尽。";
			} else if (this.gameObject.name == "GlassesTekstiTXT") {
				teksti = "使用眼镜能帮助找出过关的线索。\n\n你可以通过观看广告来激活眼镜。";
			} else if (this.gameObject.name == "optioptio") {
				teksti = "选项";
			} else if (this.gameObject.name == "sfx") {
				teksti = "音效音量";
			} else if (this.gameObject.name == "msc") {
				teksti = "音乐音量";
			} else if (this.gameObject.name == "Text1") {
				teksti = "1";
			} else if (this.gameObject.name == "Text3") {
				teksti = "3";
			} else if (this.gameObject.name == "Text0") {
				teksti = "取消";
			} else if (this.gameObject.name == "glovebuyertxt1") {
				teksti = "你的红色手套已耗尽。";
			} else if (this.gameObject.name == "glovebuyertxt2") {
				teksti = "红色手套将给你单一关卡无限条命。\n\n一旦使用，手套效果将一直持续直到你通过本关为止。你打算买多少只红手套呢？";
			} else if (this.gameObject.name == "lanlan") {
				teksti = "语言";
			} else if (this.gameObject.name == "nohelpTXT") {
				teksti = "取消";
			} else if (this.gameObject.name == "LevelsBeaten") {
				teksti = "进度";
			} else if (this.gameObject.name == "LoginText") {
				// Log-out wording is used only when logged is true at the time Start runs.
				if (logged == false) {
					teksti = "登录";
				} else {
					teksti = "登出";
				}
			} else if (this.gameObject.name == "Ranking") {
				teksti = "排行榜";
			} else if (this.gameObject.name == "RateText") {
				teksti = "如果你也喜欢神偷妙手的话，请至商店给予5星好评支持我们喔。\n\n您的好评对于我们发展十分重要哦~";
			} else if (this.gameObject.name == "Reviewtext") {
				// "Reviewtext" gets a continue-style label here, while English uses "review".
				teksti = "继续";
			} else if (this.gameObject.name == "LevelClearTXT") {
				// Same build-index arithmetic as English, placed between the prefix and suffix
				// characters: build index 16 gives the number 3.
				teksti = "第" + (SceneManager.GetActiveScene().buildIndex - 13) + "关";
			} else if (this.gameObject.name == "FRIENDStxt") {
				teksti = "朋友";
			} else if (this.gameObject.name == "TOPtxt") {
				teksti = "前三名";
			} else if (this.gameObject.name == "ShareTEXT") {
				teksti = "分享";
			} else if (this.gameObject.name.Contains("shareonfacebook")) {
				teksti = "分享?";
			} else if (this.gameObject.name == "TextNext") {
				teksti = "  下一关";
			} else if (this.gameObject.name == "Successtext") {
				teksti = "分享成功";
			} else if (this.gameObject.name == "loginbegger") {
				teksti = "亲爱的玩家\n\n请使用Facebook登录以便看到朋友的排名情况，以及使用分享功能及保存不同设备间数据。";
			} else if (this.gameObject.name == "Sharebegger") {
				teksti = "你的成绩很棒，\n\n 你可以分享你的成绩让更多人知道喔。";
			} else if (this.gameObject.name == "Sharebegger2") {
				teksti = "你已经通关好几关啦，\n\n 你可以分享这条消息让更多人知道喔。";
			} else if (this.gameObject.name == "levelranktext") {
				teksti = "关卡排行";
			} else if (this.gameObject.name == "FBTEXT1") {
				teksti = "登录";
			} else if (this.gameObject.name == "FBTEXT") {
				teksti = "游客登录";
			} else if (this.gameObject.name == "FBkysely") {
				teksti = "你是否要退出游戏？";
			} else if (this.gameObject.name == "PlayTexti") {
				teksti = "开始游戏";
			} else if (this.gameObject.name == "MainiNappitxt") {
				teksti = "菜单";
			} else if (this.gameObject.name == "Loadingu") {
				teksti = "分享中，请等待";
			} else if (this.gameObject.name == "TalvaVia") {
				teksti = "明途互动\n 游戏运营团队";
			} else if (this.gameObject.name == "Tekstiosa1") {
				// Line spacing 1.85 widens the gaps in the Chinese credits column. The Finnish
				// chain uses the same value, the Japanese 1.93, and English leaves the scene
				// value.
				GetComponent<Text> ().lineSpacing = 1.85f;
				teksti = "美术，游戏设计以及创意指导\n\n项目负责人， 程序及关卡设计\n\n美术及图像设计\n\n程序及特殊关卡设计\n\n\n\n\n\n\n\n\n\n\n\n美术指导\n\n音乐人\n\n声音设计及音乐指导\n\n混音师";
			} else if (this.gameObject.name == "Otsikot1") {
				teksti = "\n\n\n\n\n\n\n\n\n合作伙伴\n\n\n\n\n\n\n\n\n\n\n\n特别感谢\n\n\n\n\n\n\n\n铭谢";
			} else if (this.gameObject.name == "Tekstiosa3") {
				teksti = "非常感谢您的参与";
			} else if (this.gameObject.name == "NoInternetText") {
				teksti = "无网络连接";
			} else if (this.gameObject.name == "Placeholder") {
				teksti = "角色名";
			} else if (this.gameObject.name == "Placeholder2") {
				// Only "Placeholder2" is resized to 15 here; "Placeholder" keeps its scene size.
				// The Finnish chain does the same.
				GetComponent<Text> ().fontSize = 15;
				teksti = "角色名";
			} else if (this.gameObject.name == "Welcome") {
				teksti = "欢迎";
			} else if (this.gameObject.name == "BonusT") {
				teksti = "芬兰特别";
			}
		} else if (PlayerPrefs.GetInt ("Language") == 3) {
			// Finnish text reuses the Efont resource that English loads.
			fontti = Resources.Load("Efont") as Font;
			if (this.gameObject.name == "BackToMenu") {
				teksti = "päävalikko";
			} else if (this.gameObject.name == "LooksLike") {
				teksti = "Kaipaatko apua?";
			} else if (this.gameObject.name == "EitherWay") {
				teksti = "Avustukset voit kytkeä Pause-valikosta päälle ja pois";
			} else if (this.gameObject.name == "Controlleri") {
				teksti = "Ohjain";
			} else if (this.gameObject.name == "Resogun") {
				teksti = "r\ne\ns\no\nl\nu\nu\nt\ni\no";
			} else if (this.gameObject.name == "KeysHo") {
				teksti = "Tartu & vedä\nVasen\nOikea\nBoostaus\nAloita alusta\nPause";
			} else if (this.gameObject.name == "Defaultit") {
				teksti = "Oletukset";
			} else if (this.gameObject.name == "PressAnyKey") {
				teksti = "Paina jotain näppäintä aloittaaksesi";
			} else if (this.gameObject.name == "PressAny") {
				teksti = "Paina jotain näppäintä";
			} else if (this.gameObject.name == "Bindaukset") {
				teksti = "Näppäimet";
			} else if (this.gameObject.name == "PlayTexti") {
				teksti = "Pelaa!    >";
			} else if (this.gameObject.name == "T1") {
				teksti = "Ensiaskeleet";
				// Several Finnish level titles are resized: 17 for T1, T2, T4, T8 and T11, 19 for
				// T9 and 21 for T10. The other titles keep their scene size.
				GetComponent<Text>().fontSize = 17;
			} else if (this.gameObject.name == "ikkuna") {
				teksti = "Ikkuna";
			} else if (this.gameObject.name == "T2") {
				GetComponent<Text>().fontSize = 17;
				teksti = "Leikkihetki";
			} else if (this.gameObject.name == "T3") {
				teksti = "Pihalla";
			} else if (this.gameObject.name == "T4") {
				GetComponent<Text>().fontSize = 17;
				teksti = "Mummolassa";
			} else if (this.gameObject.name == "T5") {
				teksti = "Huvi-\npuistossa";
			} else if (this.gameObject.name == "T6") {
				teksti = "Puumaja";
			} else if (this.gameObject.name == "T7") {
				teksti = "Koulussa";
			} else if (this.gameObject.name == "T8") {
				GetComponent<Text>().fontSize = 17;
				teksti = "Pyörän\nhuolto";
			} else if (this.gameObject.name == "T9") {
				GetComponent<Text>().fontSize = 19;
				teksti = "Elokuvissa";
			} else if (this.gameObject.name == "T10") {
				GetComponent<Text>().fontSize = 21;
				teksti = "Viemäri-\nseikkailu";
			} else if (this.gameObject.name == "T11") {
				GetComponent<Text>().fontSize = 17;
				teksti = "Juhlatuulella";
			} else if (this.gameObject.name == "T12") {
				teksti = "Töissä";
			} else if (this.gameObject.name == "T13") {
				teksti = "Lomalla";
			} else if (this.gameObject.name == "T14") {
				teksti = "Eläkepäivät";
			} else if (this.gameObject.name == "T15") {
				teksti = "Vanhainkoti";
			} else if (this.gameObject.name == "Holdaa") {
				teksti = "Pidä tartu-näppäintä pohjassa vetääksesi";
			} else if (this.gameObject.name == "Reviewtext") {
				teksti = "Jatka";
			} else if (this.gameObject.name == "LevelsBeaten") {
				teksti = "Edistyminen";
			} else if (this.gameObject.name == "SPM") {
				teksti = "Pelaa!";
			} else if (this.gameObject.name == "CR") {
				teksti = "Tekijät";
			} else if (this.gameObject.name == "QT") {
				GetComponent<Text> ().fontSize = 13;
				teksti = "Lopeta";
			} else if (this.gameObject.name == "OPT") {
				GetComponent<Text> ().fontSize = 17;
				teksti = "Asetukset";
			} else if (this.gameObject.name == "indestructibilityTXT") {
				// More than one object can carry this name. One sized 38 in the scene drops to 32,
				// and any other drops to 16, so the larger copy stays larger.
				if (GetComponent<Text> ().fontSize != 38) {
					GetComponent<Text> ().fontSize = 16;
				} else {
					GetComponent<Text> ().fontSize = 32;
				}
				teksti = "Haavoittumattomuus";
			} else if (this.gameObject.name == "strategyTXT") {
				teksti = "Apuvinkki";
			} else if (this.gameObject.name == "Continue") {
				teksti = "Jatka peliä";
			} else if (this.gameObject.name == "back") {
				// Shrinks relative to the scene size, not to a fixed value: 20 becomes 18. Start
				// runs once per instance, so the reduction does not build up.
				gameObject.GetComponent<Text> ().fontSize = gameObject.GetComponent<Text> ().fontSize - 2;
				teksti = "Poistu valikkoon";
			} else if (this.gameObject.name == "pausetusTXT") {
				gameObject.GetComponent<Text> ().alignByGeometry = true;
				gameObject.GetComponent<Text> ().fontSize = 65;
				gameObject.transform.localPosition = new Vector3 (0, 0, 0);
				teksti = "Tauko";
			} else if (this.gameObject.name == "Successtext") {
				teksti = "Jakaminen onnistui!";
			} else if (this.gameObject.name == "loginbegger") {
				teksti = "Hyvä pelaaja\n\nKirjaudu sisään Facebookilla, niin näet sijoituksesi ystäviesi joukossa, voit käyttää jakotoimintoja ja tallentaa tietosi laitteiden välillä.";
			} else if (this.gameObject.name == "Sharebegger") {
				teksti = "Sait todella hyvät pisteet!\n\nVoit jakaa tuloksesi, niin ystäväsi tietävät siitä.";
			} else if (this.gameObject.name == "Sharebegger2") {
				teksti = "Olet läpäissyt monta tasoa.\n\nVoit jakaa tämän, niin kaikki tietävät siitä!";
			} else if (this.gameObject.name == "levelranktext") {
				teksti = "Tason sijoitukset";
			} else if (this.gameObject.name == "GloveTekstiTXT") {
				teksti = "Nyrkkeilyhanska tekee sinusta haavoittumattoman yhden tason ajaksi.\n\nVoit ostaa lisää hanskoja, jos ne loppuvat.";
			} else if (this.gameObject.name == "GlassesTekstiTXT") {
				teksti = "Lasit auttavat sinua keksimään, miten tason voi läpäistä.\n\nVoit ottaa ne käyttöön katsomalla mainoksen.";
			} else if (this.gameObject.name == "optioptio") {
				// Sets the options heading to 25 in Finnish only; the other chains keep the scene
				// size.
				GetComponent<Text> ().fontSize = 25;
				teksti = "Asetukset";
			} else if (this.gameObject.name == "sfx") {
				teksti = "Efektien äänenvoimakkuus";
			} else if (this.gameObject.name == "msc") {
				teksti = "Musiikin äänenvoimakkuus";
			} else if (this.gameObject.name == "Text1") {
				teksti = "1";
			} else if (this.gameObject.name == "Text3") {
				teksti = "3";
			} else if (this.gameObject.name == "RateText") {
				teksti = "Jos pidät pelistä, annathan sille 5 tähden arvion kaupassa tukeaksesi meitä.\n\nMyönteiset arviosi ovat meille todella tärkeitä.";
			} else if (this.gameObject.name == "Text0") {
				teksti = "Peruuta";
			} else if (this.gameObject.name == "glovebuyertxt1") {
				teksti = "Nyrkkeilyhanskasi ovat loppuneet";
			} else if (this.gameObject.name == "glovebuyertxt2") {
				teksti = "Nyrkkeilyhanska antaa sinulle loputtomasti kestoa yhden tason ajaksi.\n\nKäytetty hanska kestää, kunnes läpäiset tason. Montako nyrkkeilyhanskaa haluaisit ostaa?";
			} else if (this.gameObject.name == "lanlan") {
				teksti = "Kieli";
			} else if (this.gameObject.name == "nohelpTXT") {
				teksti = "Ei apua";
			} else if (this.gameObject.name == "LevelClearTXT") {
				teksti = "Taso " + (SceneManager.GetActiveScene().buildIndex - 13);
			} else if (this.gameObject.name == "FRIENDStxt") {
				teksti = "Ystävät";
			} else if (this.gameObject.name == "TOPtxt") {
				teksti = "Kolme parasta";
			} else if (this.gameObject.name == "ShareTEXT") {
				teksti = "Jaa";
			} else if (this.gameObject.name.Contains("shareonfacebook")) {
				teksti = "Jaetaanko?";
			} else if (this.gameObject.name == "TextNext") {
				teksti = "Seuraava    >";
			} else if (this.gameObject.name == "MainiNappitxt") {
				teksti = "Päävalikko";
			} else if (this.gameObject.name == "FBTEXT1") {
				teksti = "Kirjaudu";
			} else if (this.gameObject.name == "FBTEXT") {
				teksti = "Älä kirjaudu";
			} else if (this.gameObject.name == "FBkysely") {
				teksti = "Kirjaudutaanko ulos Facebookista?";
			} else if (this.gameObject.name == "TalvaVia") {
				teksti = "Brightpath Interactive\n   Pelin ylläpitotiimi";
			} else if (this.gameObject.name == "Tekstiosa1") {
				GetComponent<Text> ().lineSpacing = 1.85f;
				teksti = "Grafiikka, pelisuunnittelu ja luova johto\n\nProjektin johto, ohjelmointi ja tasosuunnittelu\n\nGrafiikka ja lisägrafiikka\n\nOhjelmointi ja lisätasosuunnittelu\n\n\n\n\n\n\n\n\n\n\n\nGrafiikka-apu\n\nMusiikki\n\nÄänisuunnittelu ja musiikkiapu\n\nMiksaus";
			} else if (this.gameObject.name == "Otsikot1") {
				teksti = "\n\n\n\n\n\n\n\n\nYhteistyökumppanit\n\n\n\n\n\n\n\n\n\n\n\nErityiskiitokset\n\n\n\n\n\n\n\nKiitokset";
			} else if (this.gameObject.name == "Tekstiosa3") {
				teksti = "... Ja erityiskiitos SINULLE pelaamisesta!";
			} else if (this.gameObject.name == "NoInternetText") {
				teksti = "Ei internet-yhteyttä";
			} else if (this.gameObject.name == "Placeholder") {
				teksti = "Kirjoita nimimerkkisi";
			} else if (this.gameObject.name == "Placeholder2") {
				GetComponent<Text> ().fontSize = 15;
				teksti = "Vaihda nimimerkki";
			} else if (this.gameObject.name == "Welcome") {
				teksti = "Tervetuloa";
			} else if (this.gameObject.name == "FullOfMyself") {
				// Size 7 is the smallest fullscreen label among the chains.
				GetComponent<Text> ().fontSize = 7;
				teksti = "koko näyttö";
			} else if (this.gameObject.name == "BonusT") {
				teksti = "bonus-\ntaso";
			}
		} else if (PlayerPrefs.GetInt ("Language") == 4) {
			// Japanese strings use the Jfont resource, except for "Resogun", which switches back
			// to Efont below.
			fontti = Resources.Load("Jfont") as Font;
			if (this.gameObject.name == "BackToMenu") {
				// GameObject.Find returns null when no active object named "Scripts 1" exists, and
				// a null Unity object tests false. The label grows to 70 only in a scene where
				// that object is present.
				if (GameObject.Find ("Scripts 1")) {
					GetComponent<Text> ().fontSize = 70;
				}
				teksti = "戻る";
			} else if (this.gameObject.name == "Resogun") {
				// Replaces the Jfont chosen above with Efont for this label only. The rest of the
				// chain is skipped, so Efont is what the final write applies.
				fontti = Resources.Load ("Efont") as Font;
				GetComponent<Text> ().lineSpacing = 1f;
				GetComponent<Text> ().fontSize = 15;
				teksti = "画面の解像度";
			} else if (this.gameObject.name == "KeysHo") {
				teksti = "掴む\n左\n右\nスピードアップ\nレベルを再開する\n停止";
			} else if (this.gameObject.name == "Controlleri") {
				teksti = "コントローラ";
			} else if (this.gameObject.name == "Bindaukset") {
				// Same size rule as the Chinese chain: an object already sized 70 keeps that size,
				// and any other gets 12.
				if (GetComponent<Text> ().fontSize != 70) {
					GetComponent<Text> ().fontSize = 12;
				}
				teksti = "ボタン";
			} else if (this.gameObject.name == "PressAnyKey") {
				teksti = "何かボタンを押してください";
			} else if (this.gameObject.name == "PressAny") {
				teksti = "何かボタンを押してください";
			} else if (this.gameObject.name == "Loadingu") {
				teksti = "シェア中、このまましばらくお待ちください";
			} else if (this.gameObject.name == "LoginText") {
				if (logged == false) {
					teksti = "ログイン";
				} else {
					teksti = "ログアウト";
				}
			} else if (this.gameObject.name == "Ranking") {
				teksti = "ランキング";
			} else if (this.gameObject.name == "Defaultit") {
				teksti = "デフォルト";
			} else if (this.gameObject.name == "T1") {
				// Two-line Japanese titles are shrunk to 18 here and in T2, T4 and T11; T15 uses
				// 16.
				GetComponent<Text> ().fontSize = 18;
				teksti = "赤ちゃん\nの初めの一歩";
			} else if (this.gameObject.name == "PlayTexti") {
				teksti = "プレイ   >";
			} else if (this.gameObject.name == "T2") {
				GetComponent<Text> ().fontSize = 18;
				teksti = "赤ちゃん\nの遊び";
			} else if (this.gameObject.name == "T3") {
				teksti = " 屋外";
			} else if (this.gameObject.name == "T4") {
				GetComponent<Text> ().fontSize = 18;
				teksti = "おばあちゃん\nのところ";
			} else if (this.gameObject.name == "T5") {
				teksti = "遊園地";
			} else if (this.gameObject.name == "T6") {
				teksti = "樹上の家";
			} else if (this.gameObject.name == "T7") {
				teksti = "学生時代";
			} else if (this.gameObject.name == "T8") {
				teksti = "自転車\nの修理";
			} else if (this.gameObject.name == "ikkuna") {
				teksti = "ウィンドウ";
			} else if (this.gameObject.name == "Reviewtext") {
				teksti = "続く";
			} else if (this.gameObject.name == "T9") {
				teksti = "映画館で";
			} else if (this.gameObject.name == "T10") {
				teksti = "下水道で\nの救助";
			} else if (this.gameObject.name == "T11") {
				GetComponent<Text> ().fontSize = 18;
				teksti = "パーティー\nしよう！";
			} else if (this.gameObject.name == "LevelsBeaten") {
				teksti = "クリア率";
			} else if (this.gameObject.name == "T12") {
				teksti = "職場で";
			} else if (this.gameObject.name == "T13") {
				teksti = "休日";
			} else if (this.gameObject.name == "T14") {
				teksti = "定年";
			} else if (this.gameObject.name == "T15") {
				GetComponent<Text> ().fontSize = 16;
				teksti = "養護老人ホーム";
			} else if (this.gameObject.name == "SPM") {
				teksti = "プレイ";
			} else if (this.gameObject.name == "Holdaa") {
				teksti = "アイテムを掴むためボタンを長押しして";
			} else if (this.gameObject.name == "CR") {
				// The Japanese credits button drops to size 9; the other chains keep the scene
				// size.
				GetComponent<Text> ().fontSize = 9;
				teksti = "クレジット";
			} else if (this.gameObject.name == "QT") {
				teksti = "終了";
			} else if (this.gameObject.name == "OPT") {
				teksti = "設定";
			} else if (this.gameObject.name == "indestructibilityTXT") {
				teksti = "持久力UP!";
			} else if (this.gameObject.name == "strategyTXT") {
				teksti = "ヒントを見よう！";
			} else if (this.gameObject.name == "LooksLike") {
				teksti = "何か手伝いましょうか？";
			} else if (this.gameObject.name == "EitherWay") {
				teksti = "より多くの助けを受けるためにゲームを一時停止する";
			} else if (this.gameObject.name == "Continue") {
				teksti = "続く";
			} else if (this.gameObject.name == "back") {
				teksti = "戻る";
			} else if (this.gameObject.name == "pausetusTXT") {
				// Like the Chinese and Finnish chains, this sets a size and alignByGeometry. It
				// leaves the position as it is and anchors the text to the upper centre instead.
				GetComponent<Text> ().fontSize = 60;
				GetComponent<Text> ().alignByGeometry = true;
				GetComponent<Text> ().alignment = TextAnchor.UpperCenter;
				teksti = "停止";
			} else if (this.gameObject.name == "Successtext") {
				teksti = "シェアされた";
			} else if (this.gameObject.name == "loginbegger") {
				// The long login prompt is set to size 45 in Japanese only.
				GetComponent<Text> ().fontSize = 45;
				teksti = "にログインすると、\n友達と結果をシェアしたり、\n友達のランキングを見たりできますよ。";
			} else if (this.gameObject.name == "Sharebegger") {
				teksti = "素晴らしい！\n\nいいスコアを出したね！\nこの結果を友達に知らせよう！";
			} else if (this.gameObject.name == "Sharebegger2") {
				teksti = "すごい！\n\nたくさんステージをクリアできたね。\nこの結果を友達に知らせよう！";
			} else if (this.gameObject.name == "levelranktext") {
				teksti = "ステージランキング";
			} else if (this.gameObject.name == "GloveTekstiTXT") {
				teksti = "何度やってもステージがクリアできないときはボクシンググローブを使ってみよう！1つのステージだけ無限の持久力を与えてくれる。\n\nすべてのグローブは使い終わっても、ショップでもっと買える！";
			} else if (this.gameObject.name == "GlassesTekstiTXT") {
				teksti = "この特別な眼鏡はステージの攻略のヒントを見せてくれる。\n\n広告を見ると、眼鏡は無料で使えるよ。";
			} else if (this.gameObject.name == "optioptio") {
				teksti = "設定";
			} else if (this.gameObject.name == "sfx") {
				teksti = "効果音のボリューム";
			} else if (this.gameObject.name == "msc") {
				teksti = "音楽のボリューム";
			} else if (this.gameObject.name == "Text1") {
				teksti = "1";
			} else if (this.gameObject.name == "Text3") {
				teksti = "3";
			} else if (this.gameObject.name == "RateText") {
				teksti = "を気に入ったら、\n5つ星評価していただけませんか？";
			} else if (this.gameObject.name == "Text0") {
				// "Text0" is resized to 55 only in the Japanese chain.
				GetComponent<Text> ().fontSize = 55;
				teksti = "キャンセル";
			} else if (this.gameObject.name == "glovebuyertxt1") {
				teksti = "ボクシンググローブを使い終わったみたいね。";
			} else if (this.gameObject.name == "glovebuyertxt2") {
				teksti = "無限の持久力を与えるのは1つのステージだけだから、\nいくつ買おうか？";
			} else if (this.gameObject.name == "lanlan") {
				teksti = "言語";
			} else if (this.gameObject.name == "nohelpTXT") {
				teksti = "キャンセル";
			} else if (this.gameObject.name == "LevelClearTXT") {
				// Uses the same subtraction as English: build index 18 gives "5" after the prefix.
				teksti = "ステージ " + (SceneManager.GetActiveScene().buildIndex - 13);
			} else if (this.gameObject.name == "FRIENDStxt") {
				teksti = "友達";
			} else if (this.gameObject.name == "TOPtxt") {
				teksti = "トップ３";
			} else if (this.gameObject.name == "ShareTEXT") {
				// Size 7 applies only when the active scene is named "Ranking" and the label's
				// parent is named "ShareButton". Every other "ShareTEXT" gets 37. Reading the
				// parent's name requires a parent, so a parentless label would throw here.
				if (SceneManager.GetActiveScene().name == "Ranking" && transform.parent.name == "ShareButton") {
					GetComponent<Text>().fontSize = 7;
				} else {
					GetComponent<Text> ().fontSize = 37;
				}
				teksti = "シェアする";
			} else if (this.gameObject.name.Contains("shareonfacebook")) {
				teksti = "シェアする?";
			} else if (this.gameObject.name == "TextNext") {
				teksti = "次へ     >";
			} else if (this.gameObject.name == "MainiNappitxt") {
				// Same rule as "BackToMenu": enlarged to 70 only when an object named "Scripts 1"
				// can be found.
				if (GameObject.Find ("Scripts 1")) {
					GetComponent<Text> ().fontSize = 70;
				}
				teksti = "戻る";
			} else if (this.gameObject.name == "FBTEXT1") {
				teksti = "ログイン";
			} else if (this.gameObject.name == "FBTEXT") {
				teksti = "ログインせずに続ける";
			} else if (this.gameObject.name == "FBkysely") {
				teksti = "ログアウトしますか？";
			} else if (this.gameObject.name == "Tekstiosa1") {
				// The Japanese credits use a line spacing of 1.93, slightly wider than the 1.85 of
				// the Chinese and Finnish chains.
				GetComponent<Text> ().lineSpacing = 1.93f;
				teksti = "アート、ゲームデザイン とクリェイティブ　ディレクター\n\nピロジェクトリーダー、プログラミング とレベルデザイン\n\nアート と 追加グラフィックデザイン\n\nプログラミング と 追加レベルデザイン\n\n\n\n\n\n\n\n\n\n\nアート アシスト\n\n作曲家\n\n音響技術者\n\nオーディオミキシング";
			} else if (this.gameObject.name == "TalvaVia") {
				teksti = "Brightpath Interactive\n   Game operations team";
			} else if (this.gameObject.name == "Otsikot1") {
				teksti = "\n\n\n\n\n\n\n\n\n共作者\n\n\n\n\n\n\n\n\n\n\n\n特別なお礼\n\n\n\n\n\n\n\nお礼";
			} else if (this.gameObject.name == "Tekstiosa3") {
				teksti = "一緒に遊んでくれて、ありがとうございました！";
			} else if (this.gameObject.name == "NoInternetText") {
				teksti = "インターネット\nに接続していません";
			} else if (this.gameObject.name == "Placeholder") {
				teksti = "ニックネームを入力してください";
			} else if (this.gameObject.name == "Placeholder2") {
				teksti = "ニックネームの\n変更";
			} else if (this.gameObject.name == "Welcome") {
				teksti = "はじめまして";
			} else if (this.gameObject.name == "FullOfMyself") {
				GetComponent<Text> ().fontSize = 9;
				teksti = "全画面表示";
			} else if (this.gameObject.name == "BonusT") {
				teksti = "ボーナス\nレベル";
			}
		}

		// Runs for every object whatever branch matched, so a Text component must be on this same
		// object. GetComponent returns null otherwise and the assignment throws.
		GetComponent<Text>().font = fontti;
		// Always replaces the scene's own text, even when no branch matched, in which case
		// "placeholder" is shown.
		GetComponent<Text> ().text = teksti;
	}
}
