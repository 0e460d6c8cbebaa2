/*
 * Runs a per-frame check of trigger flags on the sibling components of this object: its hit
 * counter, collect flag, DangerZone, RengasIlmestys, ExceptionScriptHelpille, HuviPisteet and
 * BreakThisWithBallTouch. If this object is PointsScript.instance.nextKerattava when one fires,
 * LaskeUusiks passes the score to the shared PointsScript singleton. If a trigger fires on any
 * other object, Lopeta tears down the shared sequence instead. All instances share state only
 * through PointsScript.instance: nextKerattava, nextLaskuri, numeroitavat and HelpIsOn. A script
 * either disables itself after scoring or latches turnoff through Lopeta, so each path acts once.
 */
using UnityEngine;

public class OrderNumberSkripti : MonoBehaviour {
    /// <summary>
    /// Refreshed each frame from the object tagged Player, keeping the last one found; it stays
    /// null until one exists, and the hit, grab and scene checks read HandCollide and
    /// RollBackPositions from it.
    /// </summary>
    GameObject playeri;
    /// <summary>
    /// Latched true by Lopeta; once set, Update skips every check for this instance even if the
    /// component is enabled again.
    /// </summary>
    bool turnoff = false;
    /// <summary>
    /// Number of hits this object may score; the hit check handles values 1 to 3, and a hit count
    /// above it ends the sequence through Lopeta.
    /// </summary>
    public int monestikoMax;
    /// <summary>
    /// Compared with PointsScript.instance.nextLaskuri in the exception check and with the
    /// constants 2 and 8 in the HuviPisteet check; the default 99 matches neither constant.
    /// </summary>
    public int pariorderi = 99;
    public int pariorderi2 = -50;
    public int pariorderi3 = -50;

	// Update is called once per frame
	void Update () {
        if (turnoff != true)
        {
            if (GameObject.FindGameObjectWithTag("Player"))
            {
                playeri = GameObject.FindGameObjectWithTag("Player");
            }
            // 1st check - Only hit counter
            if (gameObject.tag != "Pullo" && gameObject.tag != "NotYetPullo" && gameObject.GetComponent<OrderNumSohittu>().sohimiskerrat > 0)
            {
                // Each hit up to monestikoMax scores once while this is the next object, and the
                // last allowed hit also disables the script. With monestikoMax 3, hits one and two
                // call LaskeUusiks, and hit three calls it and disables. For 2 and 3 a hit only
                // scores while the player holds this object and RollBackPositions reports
                // rollingback; for 1 no grab is needed.
                if (gameObject == PointsScript.instance.nextKerattava && gameObject.GetComponent<OrderNumSohittu>().sohimiskerrat == monestikoMax && monestikoMax == 1)
                {
                    LaskeUusiks();
                    // Disabling stops Update only from the next frame on, so the remaining checks
                    // below still run in this frame.
                    gameObject.GetComponent<OrderNumberSkripti>().enabled = false;
                }
                if (gameObject == PointsScript.instance.nextKerattava && gameObject.GetComponent<OrderNumSohittu>().sohimiskerrat == 1 && monestikoMax == 2 && playeri.GetComponent<HandCollide>().GrabThisObject == gameObject && playeri.GetComponent<RollBackPositions>().rollingback == true)
                {
                    LaskeUusiks();
                }
                else if (gameObject == PointsScript.instance.nextKerattava && gameObject.GetComponent<OrderNumSohittu>().sohimiskerrat == monestikoMax && monestikoMax == 2 && playeri.GetComponent<HandCollide>().GrabThisObject == gameObject && playeri.GetComponent<RollBackPositions>().rollingback == true)
                {
                    LaskeUusiks();
                    gameObject.GetComponent<OrderNumberSkripti>().enabled = false;
                }
                if (gameObject == PointsScript.instance.nextKerattava && gameObject.GetComponent<OrderNumSohittu>().sohimiskerrat == 1 && monestikoMax == 3 && playeri.GetComponent<HandCollide>().GrabThisObject == gameObject && playeri.GetComponent<RollBackPositions>().rollingback == true)
                {
                    LaskeUusiks();
                }
                else if (gameObject == PointsScript.instance.nextKerattava && gameObject.GetComponent<OrderNumSohittu>().sohimiskerrat == 2 && monestikoMax == 3 && playeri.GetComponent<HandCollide>().GrabThisObject == gameObject && playeri.GetComponent<RollBackPositions>().rollingback == true)
                {
                    LaskeUusiks();
                }
                else if (gameObject == PointsScript.instance.nextKerattava && gameObject.GetComponent<OrderNumSohittu>().sohimiskerrat == monestikoMax && monestikoMax == 3 && playeri.GetComponent<HandCollide>().GrabThisObject == gameObject && playeri.GetComponent<RollBackPositions>().rollingback == true)
                {
                    LaskeUusiks();
                    gameObject.GetComponent<OrderNumberSkripti>().enabled = false;
                }
                // This is the kill switch for this script, so that it does not give more points than the max hit times allowed.
                if (gameObject.GetComponent<OrderNumSohittu>().sohimiskerrat > monestikoMax)
                {
                    print("Lopetetettud");
                    Lopeta();
                }
            }
            // Ball kill switch - Only the Upper scripts will keep running on background if ball is grabbed.
            if (playeri && playeri.GetComponent<HandCollide>().GrabThisObject != null && playeri.GetComponent<HandCollide>().GrabThisObject.tag == "Pullo")
            {
                // While the player holds an object tagged Pullo, the next object only stops itself
                // and erases the indicator, leaving nextKerattava set; any other object ends the
                // whole sequence.
                if (gameObject == PointsScript.instance.nextKerattava)
                {
                    gameObject.GetComponent<OrderNumberSkripti>().enabled = false;
                    PointsScript.instance.IndicatorErase();
                }
                else
                {
                    Lopeta();
                }
            }
            // 2nd check - Collectable picking
            if (gameObject.GetComponentInChildren<CollectScript>())
            {
                // The collect flag is not cleared here; both branches stop later frames instead,
                // by disabling this script or by Lopeta latching turnoff.
                if (gameObject.GetComponentInChildren<CollectScript>().collectedForNumbers == true)
                {
                    if (gameObject == PointsScript.instance.nextKerattava)
                    {
                        gameObject.GetComponent<OrderNumberSkripti>().enabled = false;
                        LaskeUusiks();
                    }
                    else
                    {
                        Lopeta();
                    }
                }
            }
            // 3rd check - DangerZone contact
            if (gameObject.GetComponent<DangerZone>() && gameObject.GetComponent<DangerZone>().destroyingItself == true)
            {
                // Clearing the flag first makes each DangerZone event count once; unlike the
                // collect check, the next object stays enabled and can score again.
                gameObject.GetComponent<DangerZone>().destroyingItself = false;
                if (gameObject == PointsScript.instance.nextKerattava)
                {
                    LaskeUusiks();
                }
                else
                {
                    print("WTF!");
                    Lopeta();
                }
            }
            // 4th check - Collectable Ring contact
            if (gameObject.GetComponent<RengasIlmestys>() && gameObject.GetComponent<RengasIlmestys>().onnimannijamatikka == true)
            {
                // Same one-shot pattern as the DangerZone check: the RengasIlmestys flag is
                // consumed before scoring or ending the sequence.
                gameObject.GetComponent<RengasIlmestys>().onnimannijamatikka = false;
                if (gameObject == PointsScript.instance.nextKerattava)
                {
                    LaskeUusiks();
                }
                else
                {
                    Lopeta();
                }
            }
            // 5th check - Exception Script brought up
            if (gameObject.GetComponent<ExceptionScriptHelpille>() && gameObject.GetComponent<ExceptionScriptHelpille>().TAPAHTUU == true)
            {
                gameObject.GetComponent<ExceptionScriptHelpille>().TAPAHTUU = false;
                // In the five listed scenes the next object scores and stays enabled. A non-next
                // object in Party1 or Holidays2 ignores the event when its pariorderi differs from
                // nextLaskuri. For example, in Party1 with pariorderi 99 and nextLaskuri 4 nothing
                // happens, but with pariorderi 4 it falls through and calls Lopeta. All remaining
                // cases score and disable the next object, or end the sequence.
                if ((playeri.GetComponent<HandCollide>().nameofscene == "Party1" || playeri.GetComponent<HandCollide>().nameofscene == "Holidays1" || playeri.GetComponent<HandCollide>().nameofscene == "Holidays2" || playeri.GetComponent<HandCollide>().nameofscene == "Work1" || playeri.GetComponent<HandCollide>().nameofscene == "Work3") && gameObject == PointsScript.instance.nextKerattava)
                {
                    LaskeUusiks();
                } else if ((playeri.GetComponent<HandCollide>().nameofscene == "Party1" || playeri.GetComponent<HandCollide>().nameofscene == "Holidays2") && pariorderi != PointsScript.instance.nextLaskuri)
                {
                    //Do nothing
                } else
                {
                    if (gameObject == PointsScript.instance.nextKerattava)
                    {
                        LaskeUusiks();
                        gameObject.GetComponent<OrderNumberSkripti>().enabled = false;
                    }
                    else
                    {
                        Lopeta();
                    }
                }
            }
            // 6th check - Party 2 Order number
            if (gameObject.GetComponent<HuviPisteet>() && gameObject.GetComponent<HuviPisteet>().givePointsJuuJuu == true)
            {
                gameObject.GetComponent<HuviPisteet>().givePointsJuuJuu = false;
                // Only pariorderi 2 or 8 scores here; any other value, or a non-next object, just
                // consumes the flag without calling Lopeta.
                if (gameObject == PointsScript.instance.nextKerattava && pariorderi == 2)
                {
                    LaskeUusiks();
                    gameObject.GetComponent<OrderNumberSkripti>().enabled = false;
                }
                else if (gameObject == PointsScript.instance.nextKerattava && pariorderi == 8)
                {
                    LaskeUusiks();
                    gameObject.GetComponent<OrderNumberSkripti>().enabled = false;
                }
            }
            // 7th check - BreakableThings
            if (gameObject.GetComponent<BreakThisWithBallTouch>() && gameObject.GetComponent<BreakThisWithBallTouch>().breakingbad == false)
            {
                // Fires on any frame where breakingbad reads false and sets it to true, so it acts
                // once while the flag stays true.
                gameObject.GetComponent<BreakThisWithBallTouch>().breakingbad = true;
                if (gameObject == PointsScript.instance.nextKerattava)
                {
                    LaskeUusiks();
                    gameObject.GetComponent<OrderNumberSkripti>().enabled = false;
                }
                else
                {
                    Lopeta();
                }
            }
        }
	}

    /// <summary>
    /// Single call into PointsScript.instance.LaskeUudet, shared by every scoring branch above.
    /// </summary>
    void LaskeUusiks()
    {
        // Basically calls PointScript's script
        PointsScript.instance.LaskeUudet();
    }

    /// <summary>
    /// Ends the current ordered sequence for all objects, not just this one: it erases the
    /// indicator, switches help off and clears nextKerattava. Because nextKerattava becomes null,
    /// no instance's equality check can match while it stays null.
    /// </summary>
    public void Lopeta()
    {
        PointsScript.instance.IndicatorErase();
        turnoff = true;
        PointsScript.instance.HelpIsOn = false;
        PointsScript.instance.nextKerattava = null;
        // Every entry that passes Unity's object test has its OrderNumberSkripti disabled and its
        // slot nulled; the array keeps its length, and empty or destroyed slots are skipped.
        for (int i = 0; i < PointsScript.instance.numeroitavat.Length; i++)
        {
            if (PointsScript.instance.numeroitavat[i])
            {
                if (PointsScript.instance.numeroitavat[i].GetComponent<OrderNumberSkripti>())
                {
                    PointsScript.instance.numeroitavat[i].GetComponent<OrderNumberSkripti>().enabled = false;
                }
                PointsScript.instance.numeroitavat[i] = null;
            }
        }
    }
}
