/*
 * Sets a UI Text's string once in Start, and for some languages its font and size, chosen by the
 * saved "Language" preference, the active scene name and this object's name. Each language branch
 * first picks a tutorial message for the scene, using the object names TT1 to TT3 where a scene
 * has several. It then writes either the heading or that message, and finally overrides it for the
 * help, clear and continue objects. Values other than 1 to 4, including the 0 PlayerPrefs.GetInt
 * returns for a missing key, leave the scene's text and font untouched. The object needs a Text
 * component.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TutorialTextScript : MonoBehaviour {


/// <summary>
/// Heading default. It is written to the Text only inside the Title and ApuOtsikko branches, which
/// also replace it.
/// </summary>
public string titteli = "指引";
/// <summary>
/// Fallback message: any object other than Title whose scene and name match no case below shows
/// this value, whether the default or one set in the inspector.
/// </summary>
public string tutorialtext = "Placeholder";
/// <summary>
/// Replaced in Start by the font loaded for the chosen language.
/// </summary>
public Font fontti;

	// Use this for initialization
	void Start () {

        // Read once; every scene check below compares against this exact name.
        string sceneName = SceneManager.GetActiveScene().name; 

        // Runs on every Start whatever the language, including values that match no branch.
        gameObject.AddComponent<Shadow>();

        // Value 1 selects English strings and the "Efont" resource, which value 3 also uses.
        if (PlayerPrefs.GetInt("Language") == 1) {

            fontti = Resources.Load("Efont") as Font;
            gameObject.GetComponent<Text>().font = fontti;

            // Cases are checked top to bottom and the first match wins. In scenes listed without a
            // name test, every non-heading object gets the same message.
            if (sceneName == "Baby1") {
                tutorialtext ="Your goal is to get to the bottle and grab it. Press GRAB to start the game and maneuver to the bottle. Avoid hitting anything on the way!\n\nYou have 3 hitpoints.";
            }
            else if (sceneName == "Baby2") {
                tutorialtext = "You need to collect every collectible before grabbing the bottle. \n\nUpright corner shows how many are left.";
            }
            else if (sceneName == "Baby3") {
                tutorialtext = "Big, round objects with a blue outline can be pushed forward by ramming your hand into them.";
            }
            else if (sceneName == "Olohuone1" && gameObject.name == "TT1") {
                tutorialtext = "Often you need to grab and pull objects with a blue glow. \n\nPress and hold GRAB to start pulling back. \nDrop the item by letting go of the button.";
            }
            else if (sceneName == "Olohuone1" && gameObject.name == "TT2") {
                tutorialtext = "Obstacles with red outlines need to be dealt with. \n\nThis might mean destroying them or interacting with them by other means. Find the right way!";
            }
            else if (sceneName == "Olohuone2") {
                tutorialtext = "You can press SPEED UP to go faster. This works also while pulling items.\n\nBe careful though, turning is more difficult when speeding up!";
            }
            else if (sceneName == "Olohuone3") {
                tutorialtext = "Some objects are fragile. \n\nBe careful about when and where to drop them.";
            }
            else if (sceneName == "Rattaissa1" && gameObject.name == "TT1") {
                tutorialtext = "Sometimes you need to pull levers, door handles, clamps and other such things.\n\nYou can tell these from their blue outline.";
            }
            else if (sceneName == "Rattaissa1" && gameObject.name == "TT2") {
                tutorialtext = "If the level is too big to fit on screen, you can look around before starting, by pressing left or right.";
            }
            else if (sceneName == "Rattaissa1" && gameObject.name == "TT3") {
                tutorialtext = "Remember, that you can always pull your arm back by grabbing objects.";
            } 
            else if (sceneName == "MummolaNavetta") {
                tutorialtext = "Some items are too big to fit through narrow holes. \n\nIf you try to pull them through, they will simply drop from your hand.";
            }
            

            // Title never matches the names tested afterwards, so its heading is final. Every
            // other object first receives tutorialtext here.
            if (gameObject.name == "Title") {
                titteli = "Tutorial";
                gameObject.GetComponent<Text>().text = titteli;
            }
            else {
                gameObject.GetComponent<Text>().text = tutorialtext;
            }

            // These overrides run after the generic assignment, so the help, clear and continue
            // objects end up with fixed strings whatever the scene match above.
            if(gameObject.name == "ApuOtsikko") {
                titteli = "Looks like you could use some help";
                gameObject.GetComponent<Text>().text = titteli;
            }
            else if (gameObject.name == "ApuMore") {
                tutorialtext = "You can always pause the game for some help, in case the level feels too difficult.";
                gameObject.GetComponent<Text>().text = tutorialtext;
            }

            // Names are compared exactly, so at most one of the four override cases applies to a
            // given object.
            if (gameObject.name == "ClearText") {
                tutorialtext = "CLEAR!";
                gameObject.GetComponent<Text>().text = tutorialtext;
            }
            else if (gameObject.name == "PressButtonText") {
                tutorialtext = "Press GRAB to continue";
                gameObject.GetComponent<Text>().text = tutorialtext;
            }

        }
        else if (PlayerPrefs.GetInt("Language") == 2)
        {
            // Value 2 loads "Cfont". Resources.Load returns an Object, and the as cast yields null
            // if the asset is not a Font.
            fontti = Resources.Load("Cfont") as Font;
            gameObject.GetComponent<Text>().font = fontti;

            // The same eleven scene and name cases appear in the same order in all four language
            // branches, so a new level needs a case in each one.
            if (sceneName == "Baby1")
            {
                tutorialtext = "你的目标是抓起瓶子，且避免碰到沿途任何障碍。\n\n每关你有三次受伤机会。\n\n按抓取键开始。";
            }
            else if (sceneName == "Baby2")
            {
                tutorialtext = "在抓到瓶子前，你必须先收集到每一项需要收集的物品。\n\n右上角会显示需要收集的物品，每一个需要收集的物品都会闪闪发亮哦！";
            }
            else if (sceneName == "Baby3")
            {
                tutorialtext = "有着蓝色提示的圆形物体，你都可以用手把它碰到一边。";
            }
            else if (sceneName == "Olohuone1" && gameObject.name == "TT1")
            {
                tutorialtext = "你需要经常抓取或推走带蓝色提示的物品。\n\n长按抓取键可以拉动物品， 放开按钮可以放下物品。";
            }
            else if (sceneName == "Olohuone1" && gameObject.name == "TT2")
            {
                tutorialtext = "一些红色提示的障碍物，如果影响到你抓住瓶子，你需要想办法摧毁它。\n\n比如说用某个积 木去砸碎它。";
            }
            else if (sceneName == "Olohuone2")
            {
                tutorialtext = "你随时可以用加速键让速度更快";
            }
            else if (sceneName == "Olohuone3")
            {
                tutorialtext = "蓝色提示的一些物品很易碎，你需要抓稳他们，判断好时机和低点再扔下，否则就碎了。";
            }
            else if (sceneName == "Rattaissa1" && gameObject.name == "TT1")
            {
                tutorialtext = "如果对于一些物品你无法辨别他是否有用的话，你可以凭借蓝色提示来认出他们。\n比如说夹子。";
            }
            else if (sceneName == "Rattaissa1" && gameObject.name == "TT2")
            {
                tutorialtext = "如果关卡地图过大，你无法一眼就能看完整个地图的话，你可以在抓取前通过控制左/右键，先观察周围环境。";
            }
            else if (sceneName == "Rattaissa1" && gameObject.name == "TT3")
            {
                tutorialtext = "请你记住一个秘诀，通过抓取你就可以缩回你的手。";
            }
            else if (sceneName == "MummolaNavetta")
            {
                tutorialtext = "有些大型的物品无法通过较小的道口，你如果尝试通过呃话，物品会直接从你手中滑落，卡在道口中。";
            }


            // Same order as the first branch: heading or message first, then the name-specific
            // overrides.
            if (gameObject.name == "Title")
            {
                titteli = "教程";
                gameObject.GetComponent<Text>().text = titteli;
            }
            else
            {
                gameObject.GetComponent<Text>().text = tutorialtext;
            }

            if (gameObject.name == "ApuOtsikko")
            {
                titteli = "PLACEHOLDER";
                gameObject.GetComponent<Text>().text = titteli;
            }
            else if (gameObject.name == "ApuMore")
            {
                tutorialtext = "PLACEHOLDER";
                gameObject.GetComponent<Text>().text = tutorialtext;
            }

            if (gameObject.name == "ClearText")
            {
                tutorialtext = "恭喜通";
                gameObject.GetComponent<Text>().text = tutorialtext;
            }
            else if (gameObject.name == "PressButtonText")
            {
                tutorialtext = "按抓取键继续";
                gameObject.GetComponent<Text>().text = tutorialtext;
            }
        }
        else if (PlayerPrefs.GetInt("Language") == 3)
        {
            // Value 3 reuses "Efont" and, unlike the other branches, also changes fontSize on some
            // objects.
            fontti = Resources.Load("Efont") as Font;
            gameObject.GetComponent<Text>().font = fontti;

            if (sceneName == "Baby1")
            {
                tutorialtext = "Tavoitteenasi on päästä pullolle ja napata se. Aloita peli painamalla TARTU-näppäintä ja ohjaa reittisi pullolle vältellen esteitä. Jos törmäät esteisiin 3 kertaa, joudut aloittamaan tason alusta.";
            }
            else if (sceneName == "Baby2")
            {
                tutorialtext = "Sinun on kerättävä kaikki keräilyesineet kentästä, ennen kuin pystyt nappaamaan pullon. Näet kerättävien määrän oikeassa yläkulmassa.";
            }
            else if (sceneName == "Baby3")
            {
                tutorialtext = "Voit puskea isoja ja pyöreitä esineitä, kuten palloja, eteenpäin törmäämällä niihin kädelläsi.\n\nTällaisilla esineillä on sinertävä reunus.";
            }
            else if (sceneName == "Olohuone1" && gameObject.name == "TT1")
            {
                // Set before the generic text assignment below. Only TT1 and TT2 in Olohuone1 and
                // TT1 in Rattaissa1 get size 30.
                gameObject.GetComponent<Text>().fontSize = 30;
                tutorialtext = "Käytä tartuttavia esineitä ongelmien ratkaisemiseen ja reittien avaamiseen. Tartuttavat esineet tunnistat sinisestä hehkusta. \n\nPaina TARTU-näppäintä vetääksesi esinettä ja päästä näppäimestä irti pudottaaksesi esineen.";
            }
            else if (sceneName == "Olohuone1" && gameObject.name == "TT2")
            {
                gameObject.GetComponent<Text>().fontSize = 30;
                tutorialtext = "Jos esteellä on punertava reunus, voit vuorovaikuttaa sen kanssa. \n\nYleensä se tarkoittaa esteen olevan hajoitettavissa, mutta oikea työkalu esteen poistamiseksi löytyy vain kokeilemalla.";
            }
            else if (sceneName == "Olohuone2")
            {
                tutorialtext = "Voit nopeuttaa käden liikkumista pitämällä boostaus-näppäintä pohjassa.Nopeutus toimii myös esineitä vetäessä.";
            }
            else if (sceneName == "Olohuone3")
            {
                tutorialtext = "Jotkin esineet hajoavat helposti.\n\nKäsittele niitä harkiten, sillä ne hajoavat ensimmäisestä pudotuksesta.";
            }
            else if (sceneName == "Rattaissa1" && gameObject.name == "TT1")
            {
                gameObject.GetComponent<Text>().fontSize = 30;
                tutorialtext = "Joskus sinun on väännettävä vipuja, avattava luukkuja tai vedettävä irti esineitä, kuten puristimia.\n\nTunnistat tällaiset esineet sinertävästä reunuksesta.";
            }
            else if (sceneName == "Rattaissa1" && gameObject.name == "TT2")
            {
                tutorialtext = "Joskus taso on liian suuri mahtuakseen ruudulle kokonaan.\nPainamalla vasemmalle tai oikealle ennen aloittamista voit tutkia tasoa tarkemmin.";
            }
            else if (sceneName == "Rattaissa1" && gameObject.name == "TT3")
            {
                tutorialtext = "Muista, että voit aina vetää kättä takaisin päin tarttumalla esineisiin.";
            }
            else if (sceneName == "MummolaNavetta")
            {
                tutorialtext = "Jotkin esineet ovat liian suuria mahtuakseen kapeista raoista. \n\nJos yrität vetää suurta esinettä pienestä raosta, putoaa esine kädestä.";
            }


            // Heading and override logic matches the earlier branches; only the strings and the
            // PressButtonText size rule differ.
            if (gameObject.name == "Title")
            {
                titteli = "Tutoriaali";
                gameObject.GetComponent<Text>().text = titteli;
            }
            else
            {
                gameObject.GetComponent<Text>().text = tutorialtext;
            }

            if (gameObject.name == "ApuOtsikko")
            {
                titteli = "PLACEHOLDER";
                gameObject.GetComponent<Text>().text = titteli;
            }
            else if (gameObject.name == "ApuMore")
            {
                tutorialtext = "PLACEHOLDER";
                gameObject.GetComponent<Text>().text = tutorialtext;
            }

            if (gameObject.name == "ClearText")
            {
                tutorialtext = "Läpäisty!";
                gameObject.GetComponent<Text>().text = tutorialtext;
            }
            else if (gameObject.name == "PressButtonText")
            {
                tutorialtext = "paina TARTU-näppäintä jatkaaksesi";
                gameObject.GetComponent<Text>().text = tutorialtext;
                // Keeps a size already at 24 and sets any other to 44. Example: 30 or 14 becomes
                // 44, while 24 stays.
                if (gameObject.GetComponent<Text>().fontSize != 24)
                {
                    gameObject.GetComponent<Text>().fontSize = 44;
                }
            }
        }
        else if (PlayerPrefs.GetInt("Language") == 4)
        {

            // Value 4 loads "Jfont" and makes no fontSize changes, so sizes stay as set in the
            // scene.
            fontti = Resources.Load("Jfont") as Font;
            gameObject.GetComponent<Text>().font = fontti;

            if (sceneName == "Baby1")
            {
                tutorialtext = "このゲームの目的はボトルをつかむことです。\n\n腕を伸ばすときに物にぶつからないようにしよう！ライフポイントは3つあるよ。\n\n掴むボタンを押してゲームを開始する。";
            }
            else if (sceneName == "Baby2")
            {
                tutorialtext = "簡単でしょ？でも、ボトルをつかむ前にアイテム全部、集めてね。\n\n右上の隅を見たら、やり方がわかる！";
            }
            else if (sceneName == "Baby3")
            {
                tutorialtext = "青い輪郭の大きくて丸いアイテムは、手を叩くと前に押し出すことができる。";
            }
            else if (sceneName == "Olohuone1" && gameObject.name == "TT1")
            {
                tutorialtext = "青い輪郭の小さいアイテムはつかんで引っ張れるよ。\n\n掴むボタンを長押しすると、\n腕はゆっくり戻す。ボタンから指を離したらアイテムを落とすよ。";
            }
            else if (sceneName == "Olohuone1" && gameObject.name == "TT2")
            {
                tutorialtext = "赤い輪郭のあるアイテムは落としたり、壊したり、何とかして対処する必要がある。\n\n正しい方法、見つけてね。";
            }
            else if (sceneName == "Olohuone2")
            {
                tutorialtext = "スピードアップボタンを押すことでより速く進むことができます。";
            }
            else if (sceneName == "Olohuone3")
            {
                tutorialtext = "壊れやすいアイテムもあるよ。だからいつ、どこで落とすか注意してね。";
            }
            else if (sceneName == "Rattaissa1" && gameObject.name == "TT1")
            {
                tutorialtext = "レバー、ドアハンドル、クランプなどに気づいたら、引っ張ろう！引っ張れるアイテムは青い輪郭があるから、簡単に見つけられるよ。";
            }
            else if (sceneName == "Rattaissa1" && gameObject.name == "TT2")
            {
                tutorialtext = "次ステージを開始する前に\n左/右を押して、レベルの\n状態を見て回りながら、戦略を考えよう！";
            }
            else if (sceneName == "Rattaissa1" && gameObject.name == "TT3")
            {
                tutorialtext = "アイテムをつかむといつでも腕を戻すことができるよ。";
            }
            else if (sceneName == "MummolaNavetta")
            {
                tutorialtext = "大きいアイテムは狭い穴を通ろうとしたら手から落ちるよ\n\n気を付けよう！";
            }


            // Same heading-then-override order as the other branches, so the final text depends
            // only on the last matching name check.
            if (gameObject.name == "Title")
            {
                titteli = "遊び方";
                gameObject.GetComponent<Text>().text = titteli;
            }
            else
            {
                gameObject.GetComponent<Text>().text = tutorialtext;
            }

            if (gameObject.name == "ApuOtsikko")
            {
                titteli = "PLACEHOLDER";
                gameObject.GetComponent<Text>().text = titteli;
            }
            else if (gameObject.name == "ApuMore")
            {
                tutorialtext = "PLACEHOLDER";
                gameObject.GetComponent<Text>().text = tutorialtext;
            }

            if (gameObject.name == "ClearText")
            {
                tutorialtext = "やったね！";
                gameObject.GetComponent<Text>().text = tutorialtext;
            }
            else if (gameObject.name == "PressButtonText")
            {
                tutorialtext = "掴むボタンを押してください";
                gameObject.GetComponent<Text>().text = tutorialtext;
            }

        }
	}

    public void giveText () {

	}
}
