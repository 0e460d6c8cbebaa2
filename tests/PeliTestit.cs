/*
 * Drives the gameplay scripts through the test host: each scene is built with Lataa, given a frame
 * so Start has run, and then driven by setting fields, sending collision or trigger messages and
 * stepping frames so each Update can react. The fields pisteet, pelaaja and osoitin are filled by
 * Jarjestys and read by the hint-order tests, so those tests must call Jarjestys before touching
 * them. Kasi builds an arm with a trail child, and the trail tests step its points and mesh by
 * hand with Liiku and SetMesh instead of waiting for frames.
 */
using System;
using Steamworks;
using UnityEngine;
using Xunit;

/// <summary>
/// Reaction and achievement, trap, tutorial bubble, hint order and the arm's trail.
/// </summary>
public class PeliTestit : Peli
{
    /// <summary>
    /// The player carries HandCollide and RollBackPositions so the hint-order tests can set
    /// grabbing and rollback on it, and the "Player" tag is what the trap test needs to fire.
    /// </summary>
    static GameObject Pelaaja()
    {
        GameObject p = Go("Player", typeof(HandCollide), typeof(RollBackPositions), typeof(PolygonCollider2D));
        p.tag = "Player";
        return p;
    }

    /// <summary>
    /// The name and the tag are both tagi, and the PolygonCollider2D is what
    /// GetComponent&lt;Collider2D&gt; returns when a trigger argument is needed.
    /// </summary>
    static GameObject Osuja(string tagi)
    {
        GameObject g = Go(tagi, typeof(PolygonCollider2D));
        g.tag = tagi;
        return g;
    }

    static GameObject Aija(string scene)
    {
        // Set inside the build callback, which Lataa runs during the load, so it is filled by the
        // time Lataa returns.
        GameObject aija = null;
        Lataa(scene, () => {
            Pelaaja();
            Go("SteamManager", typeof(SteamManager));
            aija = Go("Aija", typeof(Animator), typeof(AudioSource), typeof(AijaScript));
        });
        // A second frame after the load, so the scene has gone past Start before any message
        // arrives.
        Host.Frame();
        return aija;
    }

    [Fact]
    public void HitInCinemaReactsPlaysSoundOnceAndAchieves()
    {
        // In Cinema2 a hand collision, a CollusionObject trigger and a second hand collision each
        // fire UFF, but the sound is expected to play only once across all three.
        GameObject aija = Aija("Cinema2");
        Collision2D kasi = new Collision2D(Osuja("ObjectHand"));
        aija.SendMessage("OnCollisionEnter2D", kasi);
        aija.SendMessage("OnTriggerEnter2D", Osuja("CollusionObject").GetComponent<Collider2D>());
        aija.SendMessage("OnCollisionEnter2D", kasi);
        // Three triggers against a play count of 1 shows that later hits react without playing the
        // sound again.
        Assert.Equal(new[] { "UFF", "UFF", "UFF" }, aija.GetComponent<Animator>().triggers);
        Assert.Equal(1, aija.GetComponent<AudioSource>().playCount);
        Assert.True(SteamUserStats.GetAchievement("Wakemeup", out bool saatu) && saatu);
        Assert.Contains("Wakemeup", SteamUserStats.stored);
    }

    [Fact]
    public void ElsewhereOnlyHandOrToolReactsWithoutSound()
    {
        // In Work2 a CollusionObject collision is expected to do nothing, while a Tool trigger
        // fires one UFF with no sound and stores the achievement.
        GameObject aija = Aija("Work2");
        aija.SendMessage("OnCollisionEnter2D", new Collision2D(Osuja("CollusionObject")));
        Assert.Empty(aija.GetComponent<Animator>().triggers);
        // The achievement is checked as absent here, so the later Contains proves that the Tool
        // hit stored it.
        Assert.DoesNotContain("Wakemeup", SteamUserStats.stored);
        aija.SendMessage("OnTriggerEnter2D", Osuja("Tool").GetComponent<Collider2D>());
        Assert.Equal(new[] { "UFF" }, aija.GetComponent<Animator>().triggers);
        Assert.Equal(0, aija.GetComponent<AudioSource>().playCount);
        Assert.Contains("Wakemeup", SteamUserStats.stored);
    }

    [Fact]
    public void PlayerEnteringSwapsTriggerForTrap()
    {
        // The trap starts inactive, and only a Player-tagged object entering the trigger turns it
        // on and turns the trigger object off; the earlier Tool entry must leave it off.
        GameObject ansa = null;
        TrapActivate laukaisin = null;
        Lataa("Level0", () => {
            ansa = Go("Trap");
            ansa.SetActive(false);
            laukaisin = Go<TrapActivate>("Laukaisin");
            laukaisin.trap = ansa.transform;
        });
        Host.Frame();
        laukaisin.gameObject.SendMessage("OnTriggerEnter2D", Osuja("Tool").GetComponent<Collider2D>());
        Assert.False(ansa.activeSelf);
        laukaisin.gameObject.SendMessage("OnTriggerEnter2D", Pelaaja().GetComponent<Collider2D>());
        Assert.True(ansa.activeSelf);
        Assert.False(laukaisin.gameObject.activeSelf);
    }

    [Fact]
    public void BubbleHiddenShownAndKilledNearPlayer()
    {
        // The hint and the bubble sit at the origin, and the player starts at (10, 0), far from
        // both.
        GameObject kupla = null, pelaaja = null;
        TutorialBubble vihje = null;
        Lataa("Baby1", () => {
            kupla = Go("Kupla", typeof(Animator));
            vihje = Go<TutorialBubble>("Vihje");
            vihje.bubble = kupla;
            pelaaja = Pelaaja();
            pelaaja.transform.position = new Vector3(10, 0);
        });
        Host.Frame();
        // The bubble was created active, so this check shows the hint hides it on start.
        Assert.False(kupla.activeSelf);
        vihje.SetBubbleOn();
        Host.Frame();
        Assert.True(kupla.activeSelf);
        Assert.Empty(kupla.GetComponent<Animator>().triggers);
        // (3, 4.5) lies about 5.41 from the origin and (3, 3.9) about 4.92, so the test expects a
        // single Kill trigger somewhere between those two distances.
        pelaaja.transform.position = new Vector3(3, 4.5f);
        Host.Frame();
        Assert.Empty(kupla.GetComponent<Animator>().triggers);
        pelaaja.transform.position = new Vector3(3, 3.9f);
        Host.Frame();
        Assert.Equal("Kill", Assert.Single(kupla.GetComponent<Animator>().triggers));
        // Destroying the player and running two frames checks that the hint copes with a missing
        // player; asserting here ties any error to this step rather than to Dispose.
        UnityEngine.Object.Destroy(pelaaja);
        Ruudut(2);
        Assert.Empty(Host.errors);
    }

    /// <summary>
    /// xUnit makes a new instance for each test, so these fields are never carried from one test to
    /// the next.
    /// </summary>
    PointsScript pisteet;
    GameObject pelaaja, osoitin;

    /// <summary>
    /// A stage whose hint order is the objects made, each numbered with the given parts.
    /// </summary>
    GameObject[] Jarjestys(string scene, int maara, params Type[] osat)
    {
        // Besides osat, each item gets OrderNumSohittu and an OrderNumberSkripti with pariorderi
        // 2, and item i sits at (i, 1), which is where the indicator is expected when item i is
        // next.
        GameObject[] n = new GameObject[maara];
        Lataa(scene, () => {
            pelaaja = Pelaaja();
            osoitin = Go("Osoitin");
            // The indicator starts inactive, and the tests expect it to show only while HelpIsOn
            // is set and an item is next.
            osoitin.SetActive(false);
            for (int i = 0; i < maara; i++)
            {
                n[i] = Go("N" + i, osat);
                n[i].AddComponent<OrderNumSohittu>();
                n[i].AddComponent<OrderNumberSkripti>().pariorderi = 2;
                n[i].transform.position = new Vector3(i, 1);
            }
            pisteet = Go<PointsScript>("Pisteet");
            // A copy is used so the scripts can null its entries while n keeps the original
            // objects to compare against.
            pisteet.numeroitavat = (GameObject[])n.Clone();
            pisteet.indicator = osoitin;
        });
        Host.Frame();
        return n;
    }

    /// <summary>
    /// Tells whether an item's order script is still enabled, which is how the tests see that a
    /// handled or cancelled item was switched off.
    /// </summary>
    static bool Paalla(GameObject g) { return g.GetComponent<OrderNumberSkripti>().enabled; }

    [Fact]
    public void HandledInTurnAdvancesOutOfTurnCancelsAll()
    {
        // Handling item 0 in turn moves nextLaskuri to 1 and the indicator to (1, 1); handling
        // item 2 out of turn is expected to cancel everything.
        GameObject[] n = Jarjestys("Level0", 3, typeof(DangerZone));
        pisteet.HelpIsOn = true;
        Host.Frame();
        Assert.True(osoitin.activeSelf);
        Assert.Equal(new Vector3(0, 1), osoitin.transform.position);

        n[0].GetComponent<DangerZone>().destroyingItself = true;
        Host.Frame();
        Assert.Equal((1, n[1]), (pisteet.nextLaskuri, pisteet.nextKerattava));
        Assert.Equal(new Vector3(1, 1), osoitin.transform.position);

        n[2].GetComponent<DangerZone>().destroyingItself = true;
        Host.Frame();
        Assert.Null(pisteet.nextKerattava);
        Assert.False(pisteet.HelpIsOn || osoitin.activeSelf);
        // The check uses == null, because UnityEngine.Object's equality also counts destroyed
        // objects as null and Assert.Null would not.
        Assert.All(pisteet.numeroitavat, g => Assert.True(g == null));
        Assert.All(n, g => Assert.False(Paalla(g)));
    }

    [Fact]
    public void PastTheLastNothingIsNextAndIndicatorGoes()
    {
        // Handling both items in order leaves nextLaskuri at 2, one past the end, so nothing is
        // next; the handled objects stay in numeroitavat and are not nulled.
        GameObject[] n = Jarjestys("Level0", 2, typeof(RengasIlmestys));
        pisteet.HelpIsOn = true;
        foreach (GameObject g in n)
        {
            g.GetComponent<RengasIlmestys>().onnimannijamatikka = true;
            Host.Frame();
        }
        Assert.Equal((2, null), (pisteet.nextLaskuri, pisteet.nextKerattava));
        Assert.False(osoitin.activeSelf);
        Assert.Same(n[1], pisteet.numeroitavat[1]);
    }

    /// <summary>
    /// Indexed by tarkistus − 1, so check 1 uses OrderNumSohittu and check 7 uses
    /// BreakThisWithBallTouch, and Kasittele's cases must keep the same order.
    /// </summary>
    static readonly Type[] Osat = { typeof(OrderNumSohittu), typeof(CollectScript), typeof(DangerZone), typeof(RengasIlmestys),
        typeof(ExceptionScriptHelpille), typeof(HuviPisteet), typeof(BreakThisWithBallTouch) };

    /// <summary>
    /// Sets the one field that marks an item as handled for the given check; check 7 signals by
    /// setting breakingbad to false.
    /// </summary>
    static void Kasittele(int tarkistus, GameObject g)
    {
        switch (tarkistus)
        {
            case 1: g.GetComponent<OrderNumSohittu>().sohimiskerrat = 1; break;
            case 2: g.GetComponent<CollectScript>().collectedForNumbers = true; break;
            case 3: g.GetComponent<DangerZone>().destroyingItself = true; break;
            case 4: g.GetComponent<RengasIlmestys>().onnimannijamatikka = true; break;
            case 5: g.GetComponent<ExceptionScriptHelpille>().TAPAHTUU = true; break;
            case 6: g.GetComponent<HuviPisteet>().givePointsJuuJuu = true; break;
            case 7: g.GetComponent<BreakThisWithBallTouch>().breakingbad = false; break;
        }
    }

    /// <summary>
    /// sammuu says whether handling item 0 in turn disables its order script, and peruu says
    /// whether handling item 2 out of turn clears the rest; for example (3, true, false) expects
    /// DangerZone to cancel out of turn but keep item 0 enabled.
    /// </summary>
    [Theory]
    [InlineData(1, false, true)]
    [InlineData(2, true, true)]
    [InlineData(3, true, false)]
    [InlineData(4, true, false)]
    [InlineData(5, true, true)]
    [InlineData(6, false, true)]
    [InlineData(7, true, true)]
    public void EachCheckAdvancesInTurnAndOutOfTurnCancelsOrNot(int tarkistus, bool peruu, bool sammuu)
    {
        GameObject[] n = Jarjestys("Level0", 3, Osat[tarkistus - 1]);
        // A maximum of 1 means a single handling completes each item.
        foreach (GameObject g in n)
            g.GetComponent<OrderNumberSkripti>().monestikoMax = 1;
        Kasittele(tarkistus, n[0]);
        Host.Frame();
        Assert.Same(n[1], pisteet.nextKerattava);
        Assert.Equal(sammuu, !Paalla(n[0]));

        Kasittele(tarkistus, n[2]);
        Host.Frame();
        // When peruu is false the out-of-turn item is ignored, and item 1 stays next and stays in
        // the list.
        Assert.Equal(peruu, pisteet.nextKerattava == null);
        Assert.Equal(peruu, pisteet.numeroitavat[1] == null);
    }

    [Fact]
    public void TwoHitObjectNeedsGrabAndRollbackAndTooManyHitsCancel()
    {
        // With no extra parts only the two order components are added. n[0] is listed twice, so
        // with monestikoMax 2 it takes the first two turns.
        GameObject[] n = Jarjestys("Level0", 3);
        pisteet.numeroitavat = new[] { n[0], n[0], n[1], n[2] };
        n[0].GetComponent<OrderNumberSkripti>().monestikoMax = 2;
        n[2].GetComponent<OrderNumberSkripti>().monestikoMax = 1;
        OrderNumSohittu osumat = n[0].GetComponent<OrderNumSohittu>();
        osumat.sohimiskerrat = 1;
        pelaaja.GetComponent<HandCollide>().GrabThisObject = n[0];
        // One hit plus a grab is not enough to advance; the rollback that follows moves
        // nextLaskuri to 1, and n[0] stays enabled until its second hit.
        Host.Frame();
        Assert.Equal(0, pisteet.nextLaskuri);
        pelaaja.GetComponent<RollBackPositions>().rollingback = true;
        Host.Frame();
        Assert.Equal(1, pisteet.nextLaskuri);
        Assert.True(Paalla(n[0]));
        osumat.sohimiskerrat = 2;
        Host.Frame();
        Assert.Equal(2, pisteet.nextLaskuri);
        Assert.False(Paalla(n[0]));

        // n[2] takes two hits against a maximum of 1 while turn 2 (n[1]) is still pending, so
        // entry 2, which holds n[1], is expected to become null.
        n[2].GetComponent<OrderNumSohittu>().sohimiskerrat = 2;
        Host.Frame();
        Assert.Null(pisteet.nextKerattava);
        Assert.Null(pisteet.numeroitavat[2]);
    }

    [Fact]
    public void GrabbedBallStopsTheNextAndCancelsTheRest()
    {
        GameObject[] n = Jarjestys("Level0", 2);
        // n[1]'s order script is disabled so the test can see the cancel wait until it is turned
        // back on.
        n[1].GetComponent<OrderNumberSkripti>().enabled = false;
        pisteet.HelpIsOn = true;
        Host.Frame();
        GameObject pullo = Go("Pullo");
        pullo.tag = "Pullo";
        // Grabbing a Pullo-tagged object turns off the next item and the indicator but leaves the
        // list intact, and entry 0 is nulled only after n[1] is enabled again.
        pelaaja.GetComponent<HandCollide>().GrabThisObject = pullo;
        Host.Frame();
        Assert.False(Paalla(n[0]));
        Assert.False(osoitin.activeSelf);
        Assert.Same(n[0], pisteet.numeroitavat[0]);

        n[1].GetComponent<OrderNumberSkripti>().enabled = true;
        Host.Frame();
        Assert.Null(pisteet.numeroitavat[0]);
    }

    [Fact]
    public void PartyExceptionOutOfTurnDoesNothingAndInTurnKeepsScript()
    {
        // In Party1 an out-of-turn ExceptionScriptHelpille only gets TAPAHTUU reset to false,
        // while the in-turn one advances to n[1] and keeps its order script.
        GameObject[] n = Jarjestys("Party1", 2, typeof(ExceptionScriptHelpille));
        n[1].GetComponent<ExceptionScriptHelpille>().TAPAHTUU = true;
        Host.Frame();
        Assert.False(n[1].GetComponent<ExceptionScriptHelpille>().TAPAHTUU);
        Assert.Same(n[0], pisteet.nextKerattava);
        n[0].GetComponent<ExceptionScriptHelpille>().TAPAHTUU = true;
        Host.Frame();
        Assert.Same(n[1], pisteet.nextKerattava);
        Assert.True(Paalla(n[0]));
    }

    TrailRendererWith2DCollider Kasi(out RollBackPositions kasi)
    {
        // The trail point is a child of the arm and is its own trans; the arm is returned through
        // kasi so tests can set rollingback. No extra frame runs after the load.
        RollBackPositions k = null;
        TrailRendererWith2DCollider jalki = null;
        Lataa("Level0", () => {
            k = Go<RollBackPositions>("Arm");
            k.sleeve = new Material { name = "hiha" };
            GameObject piste = Go("TrailPoint");
            piste.transform.parent = k.transform;
            jalki = piste.AddComponent<TrailRendererWith2DCollider>();
            jalki.trans = piste.transform;
        });
        kasi = k;
        return jalki;
    }

    /// <summary>
    /// Each step moves the point one unit along x and records it, so three steps from the origin
    /// give centre points at x = 0, 1, 2, 3.
    /// </summary>
    static void Liiku(TrailRendererWith2DCollider jalki, int askeleet)
    {
        for (int i = 0; i < askeleet; i++)
        {
            jalki.trans.position = jalki.trans.position + new Vector3(1, 0);
            jalki.TryAddVertices();
        }
    }

    [Fact]
    public void TrailBuildsRibbonMeshAndCollider()
    {
        // The trail object is expected to take the sleeve material, the Hittable Scenery sorting
        // layer and the HurtsArm tag.
        TrailRendererWith2DCollider jalki = Kasi(out RollBackPositions _);
        Assert.Equal(("hiha", "Hittable Scenery", "HurtsArm"), (jalki.trail.GetComponent<Renderer>().material.name,
            jalki.trail.GetComponent<MeshRenderer>().sortingLayerName, jalki.trail.tag));
        Liiku(jalki, 3);
        // With points at x = 3, 2, 1, 0, newest first, each is widened by ±0.5 in y, so pair k
        // sits at x = 3 − k: vertices 0 and 1 at x = 3 and vertex 5 at x = 1. Only the first two
        // quads get triangles, and the last six indices stay zero.
        jalki.SetMesh();
        Mesh mesh = jalki.trail.GetComponent<MeshFilter>().mesh;
        Assert.Equal(new Vector3(3, 0.5f), mesh.vertices[0]);
        Assert.Equal(new Vector3(3, -0.5f), mesh.vertices[1]);
        Assert.Equal(new Vector3(1, -0.5f), mesh.vertices[5]);
        Assert.Equal(new[] { 0, 1, 3, 0, 3, 2, 2, 3, 5, 2, 5, 4, 0, 0, 0, 0, 0, 0 }, mesh.triangles);
        Assert.Equal(new[] { new Vector2(1, 0.5f), new Vector2(1, -0.5f) }, jalki.trail.GetComponent<PolygonCollider2D>().GetPath(0));

        jalki.ChangeColliderTrigger(false);
        jalki.ChangeColliderEnabled(false);
        PolygonCollider2D c = jalki.trail.GetComponent<PolygonCollider2D>();
        Assert.False(c.isTrigger || c.enabled);
        // One more step makes five points and so 10 vertices, while the collider path stays at 2
        // points.
        Liiku(jalki, 1);
        jalki.SetMesh();
        Assert.Equal(10, mesh.vertices.Length);
        Assert.Equal(2, c.GetPath(0).Length);

        // Loading another scene is expected to destroy the trail; Assert.False relies on a
        // destroyed UnityEngine.Object converting to false.
        Lataa("Level1", () => { });
        Host.Frame();
        Assert.False(jalki.trail);
    }

    [Fact]
    public void SetMeshWaitsForFourPointsUnlessRollingBack()
    {
        TrailRendererWith2DCollider jalki = Kasi(out RollBackPositions kasi);
        // Two steps plus the origin give three points, under four, so SetMesh leaves the mesh
        // empty; once rollingback is set it builds anyway, 3 × 2 = 6 vertices.
        Liiku(jalki, 2);
        jalki.SetMesh();
        Mesh mesh = jalki.trail.GetComponent<MeshFilter>().mesh;
        Assert.Empty(mesh.vertices);
        kasi.rollingback = true;
        jalki.SetMesh();
        Assert.Equal(6, mesh.vertices.Length);
    }

    [Fact]
    public void ReversingRemovesNewestOrOldestAndThrowsWhenEmpty()
    {
        TrailRendererWith2DCollider jalki = Kasi(out RollBackPositions _);
        Liiku(jalki, 3);
        // Reversing an add drops the newest point (3, 0), and each TryReverseEnd drops the oldest,
        // starting at the origin, until only (2, 0) remains; one more call is expected to throw.
        jalki.TryReverseAddVertices();
        Assert.Equal(new Vector3(2, 0), jalki.centerPositions.First.Value);
        jalki.TryReverseEnd();
        Assert.Equal(new Vector3(1, 0), jalki.centerPositions.Last.Value);
        jalki.TryReverseEnd();
        Assert.Single(jalki.centerPositions);
        Assert.Throws<InvalidOperationException>(() => jalki.TryReverseEnd());
    }
}
