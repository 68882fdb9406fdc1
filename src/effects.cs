/*
 * Spawns visual effect prefabs for game events, floats a coloured score label, tints the fog by
 * the local hour, and drives the fire emitters on a set of pillars. Start takes the first pillar's
 * emitter vertical velocity as a baseline, waits a frame, then resets the pillars. ScoresFX calls
 * UpdatePilars with the current bonus and item id, so pillar fire speed and colour follow each
 * scoring event. It reads core.sounds, core.cells.gemsColors, control.lastClickPoint and
 * language.scores_coins from elsewhere.
 */
using UnityEngine;
using System.Collections;

    [System.Serializable]
    public class effects : MonoBehaviour
    {
    // effects FX
    public Color[] fogColors;
    public GameObject trailfx;
    public GameObject destroyfx;
    public GameObject scoresfx;
    public Color[] scoresColors;
    public GameObject blastfx;
    public GameObject newallfx;
    public GameObject unfrozefx;
    public GameObject hammerfx;
    public GameObject ropefx;
    public GameObject chestfx;
    public GameObject runefx;
    public GameObject restartfx;
    /// <summary>
    /// Rise rate of the score label in units per second.
    /// </summary>
    private float scoresfx_speed=3;
    /// <summary>
    /// How far the score label climbs above its spawn point before it is destroyed.
    /// </summary>
    private float scoresfx_height=4;
    
    // effects Pilars
    public Material pilarsFireMaterial;
    public Color[] pilarsFireColors;
    public Color pilarsFireColorDefault;
    public GameObject[] pilars;
    /// <summary>
    /// Replaced in Start by the first pillar's emitter y velocity, and used as the base of the
    /// pillar speed formula.
    /// </summary>
    private float pilarsMinVelocityY=.5f;
	
	
	 //======================================================================
    // START

    IEnumerator Start () 
	{

		if (pilars!=null)
		{
    	    // Reads pilars[0], so the array needs at least one element.
    	    var pilarFire=(ParticleEmitter)pilars[0].GetComponentInChildren(typeof(ParticleEmitter));
    	    if (pilarFire)
    	        pilarsMinVelocityY=pilarFire.localVelocity.y;
		}

		// One frame later, UpdatePilars(0,0) sets every emitter to the baseline speed and colours
		// the fire with gemsColors[0].
		yield return null;
        UpdatePilars(0,0);
	}

    //======================================================================
    // TIME FOG

    public void TimeFog ()
    {
        var hour=System.DateTime.Now.Hour;
        var I=1;

        // All hours from 0 to 23 are covered, so the initial 1 is always overwritten. Hour 22
        // matches both the evening and night tests, and the later test wins, giving 3. fogColors
        // needs at least four entries.
        if (hour>=6 && hour<12) I=0;
        if (hour>=12 && hour<18) I=1;
        if (hour>=18 && hour<=22) I=2;
        if (hour>=22 && hour<=23 || hour>=0 && hour<6) I=3;

        RenderSettings.fogColor=fogColors[I];
    }

    //======================================================================
    // TRAIL FX

    public IEnumerator TrailFX(GameObject item)
    {
        var fx=(GameObject)Instantiate(trailfx, item.transform.position, Quaternion.identity);
        // Parenting keeps the trail on the moving item until it is destroyed a second later.
        fx.transform.parent=item.transform;
        yield return new WaitForSeconds(1);
        Destroy(fx);
    }

    //======================================================================
    // DESTROY FX

    public void DestroyFX(GameObject item)
    {
        Instantiate(destroyfx,item.transform.position, Quaternion.identity);
    }

    //======================================================================
    // SCORES FX

    public IEnumerator ScoresFX(int scores, int bonus, int itemId, bool coins)
    {
        // An itemId of -1 skips both the pillar update and the gem sound.
        UpdatePilars(bonus,itemId);

        if (itemId!=-1 && core.Sound())
            StartCoroutine(core.sounds.GemSound(bonus));

        var scorefx=(GameObject)Instantiate(scoresfx, control.lastClickPoint, Quaternion.identity);
        var scorestring=scores.ToString();

        // For example, scores 50 with bonus 3 gives "50x3". A bonus of 0 or 1 shows only the
        // number.
        if (bonus>1)
            scorestring+="x"+bonus;

        if (coins)
            scorestring+=" "+language.scores_coins;

        ((TextMesh)scorefx.GetComponent(typeof(TextMesh))).text=scorestring;

        // The last colour covers any bonus past the table: with 4 colours, bonus 6 uses index 3.
        var scorefxcolor=scoresColors[scoresColors.Length-1];
        
        if (bonus< scoresColors.Length)
            scorefxcolor=scoresColors[bonus];
            
        scorefx.renderer.material.color=scorefxcolor;

        var height=scorefx.transform.position.y+scoresfx_height;
        // The label starts 0.7 above the spawn point. At speed 3 it takes about (4-0.7)/3 ≈ 1.1 s
        // to reach the top.
        var up=scorefx.transform.position.y+.7f;

        while (up<height)
        {
            scorefx.transform.LookAt(Camera.main.transform);
            // LookAt points the label's forward axis at the camera, and the 180° turn flips it so
            // the text is not mirrored.
            scorefx.transform.Rotate(0, 180, 0);

            var vector=scorefx.transform.position;
            vector.y=up;
            scorefx.transform.position=vector;

            // Fading happens only in the last unit of the climb, about 1/3 s, at 2 alpha per
            // second. Alpha falls by roughly 0.67 before the label is destroyed.
            if (up>height-1)
            {
                var alpha=scorefx.renderer.material.color.a-Time.deltaTime*2;
                var color=scorefx.renderer.material.color;
                color.a=alpha;
                scorefx.renderer.material.color=color;
            }

            up+=Time.deltaTime*scoresfx_speed;
            yield return null;
        }

        Destroy(scorefx);
    }

    //======================================================================
    // UPDATE PILARS

    public void UpdatePilars(int bonus, int itemId)
    {
        if (itemId==-1) return;
        if (pilars==null) return;

        for (int j=0;j<pilars.Length;j++)
        {
            var pilarFire=(ParticleEmitter)pilars[j].GetComponentInChildren(typeof(ParticleEmitter));

            if (pilarFire)
            {
                // With a baseline of .5 and bonus 3, velocity is .95. A bonus above 2 also bursts
                // 20 particles.
                var velocity=pilarsMinVelocityY+bonus*.15f;
                var localVelocity=pilarFire.localVelocity;
                localVelocity.y=velocity;
                pilarFire.localVelocity=localVelocity;

                if (bonus>2)
                    pilarFire.Emit(20);
            }

            var pilarParticles=(ParticleAnimator)pilars[j].GetComponentInChildren(typeof(ParticleAnimator));

            if (pilarParticles)
            {
                var fireColors=pilarParticles.colorAnimation;
		        // Only entries 1 and 2 of the colour animation take the gem colour, and the other
		        // entries are kept. itemId must be a valid index into gemsColors.
		        fireColors[1]=core.cells.gemsColors[itemId];
		        fireColors[2]=core.cells.gemsColors[itemId];
    		    pilarParticles.colorAnimation=fireColors;
            }
        }
    }
    
    //============---------------------------------------------------------
    // SPECIAL ITEMS: CHEST, BLAST, NEW ALL, UNFROZE, ROPE, HAMMER, RUNE, RESTART

    public void ChestFX(Vector3 pos)
    {
        // Each special effect spawns one unit above the given position and is not parented, so its
        // lifetime is left to the prefab.
        Instantiate(chestfx,pos+new Vector3(0,1,0), Quaternion.identity);
    }

    public void BlastFX(Vector3 pos)
    {
        Instantiate(blastfx,pos+new Vector3(0,1,0), Quaternion.identity);
    }

    public void NewWallFX(Vector3 pos)
    {
        Instantiate(newallfx,pos+new Vector3(0,1,0), Quaternion.identity);
    }

    public void UnfrozeFX(Vector3 pos)
    {
        Instantiate(unfrozefx,pos+new Vector3(0,1,0), Quaternion.identity);
    }

    public void RopeFX(Vector3 pos)
    {
        Instantiate(ropefx,pos+new Vector3(0,1,0), Quaternion.identity);
    }

    public void HammerFX(Vector3 pos)
    {
        Instantiate(hammerfx,pos+new Vector3(0,1,0), Quaternion.identity);
    }

    public void RuneFX(Vector3 pos)
    {
        Instantiate(runefx,pos+new Vector3(0,1,0), Quaternion.identity);
    }

    public void RestartFX(Vector3 pos)
    {
        Instantiate(restartfx,pos+new Vector3(0,1,0), Quaternion.identity);
    }

}
