/*
 * Runs the main scene's menu-to-flight flow and keeps the single shared game state for it. Start
 * launches an intro coroutine that flies the current craft forward with iTween, whose completion
 * callback nowStartDrive parents every craft under spaceCraftObject and then runs either the
 * first-run setup or the restart setup, depending on restartFlag. The craft carousel, buying, and
 * the start button all work off the shared index, which picks the same slot in spaceCrafts, the
 * engine sounds and the lock icons. Update shows live distance, reads swipes and starts the
 * game-over coroutine. That coroutine leads either to a timed second-chance offer or to the
 * results; restartBtn resets the run and replays the fly-in.
 */
using ControlFreak2;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public class gameplayScript : MonoBehaviour
{
    /// <summary>
    /// Set in Awake so other scripts can reach this component as soon as the scene loads; the last
    /// instance to wake wins.
    /// </summary>
    public static gameplayScript instance;
    public GameObject containerMovemnet;
    public GameObject mainCamera,secondaryCamera;
    /// <summary>
    /// Parallel to spaceCraftlockIcons and SoundManager.enginesSound: the same index picks the
    /// craft, its lock icon and its engine sound in all three lists.
    /// </summary>
    public List<GameObject> spaceCrafts;
    /// <summary>
    /// Used by position: 0 is the play/unlock button whose sprite changes with ownership, 2 and 3
    /// slide out sideways, and 4 and 5 are reset to zero scale on restart.
    /// </summary>
    public List<GameObject> gamePlayButtons;
    public RuntimeAnimatorController farwordAniomation, reverseAniomation,playAnimation,spaceCameraAnimation;
    public ParticleSystem glowparticle;
    public Button nextBtn, backBtn;
    public GameObject plasmaBeam, getParticles,secondLight;
    public ParticleSystem moveableParticles;
    public GameObject spaceCraftObject,platformGeneratorPoint,ObjectPooler;
    public ParticleSystem explosionParticles;
    /// <summary>
    /// Selected slot in spaceCrafts. It is changed only by nextBtnFun and backBtnFun, which keep it
    /// in range by turning their buttons off at either end of the list.
    /// </summary>
    private int index;
    private bool swipeDetectionFlag;
    public bool startGameFlag;
    private bool isScreenTouch;
    public GameObject planeController;
    private Vector2 fingerDown;
    private Vector2 fingerUp;
    public bool detectSwipeOnlyAfterRelease = false;
    public List<BoxCollider> items;
    /// <summary>
    /// Minimum movement, in touch position units, before a move counts as a swipe.
    /// </summary>
    public float SWIPE_THRESHOLD = 20f;
    public float turningSpeed, rollingSpeed, cameraMovingSpeed;
    public Text pointsText;
    public GameObject gameOverDialog;
    public bool isGameOver;
    public GameObject collidingHurdle;
    public Text distanceCalculated,coinsCalculated;
    public ParticleSystem secondaryGlowParticle;
    /// <summary>
    /// False for the first fly-in and true after restartBtn. nowStartDrive reads it to choose
    /// startTheGame or againStartTheGame.
    /// </summary>
    private bool restartFlag;
    public GameObject AsteroidsVolume,warningDialog,pointsExcuseDialog;
    public List<GameObject> spaceCraftlockIcons;
    /// <summary>
    /// Even values, including 0, let videoSkipButton try an interstitial ad, and that check resets
    /// the counter to 0.
    /// </summary>
    public int gameTriesCount;
    /// <summary>
    /// A multiple of 3, including 0, makes videoSkipButton open the rate-us prompt, and that check
    /// resets the counter to 0.
    /// </summary>
    public int rateUsTriesCount;
    public GameObject internetPanelDialog;
    public int freePointsOnVideo;
    public ParticleSystem rewardedParticles;
    public ParticleSystem planeBuyParticles;
    public List<Material> skyBoxes;
    //Boundary Values
    public float boundaryValue_positiveX;
    public float boundaryValue_negativeX;
    public float boundaryValue_positiveY;
    public float boundaryValue_negativeY;
    public float planeBoundaryValue_positiveX,planeBoundaryValue_negativeX,planeBoundaryValue_positiveY,planeBoundaryValue_negativeY;


    /// <summary>
    /// Passed to PlayerFlightControl.speed. It starts as a negative value (-90 on a fresh restart)
    /// and increasePlaneSpeed moves it further below zero.
    /// </summary>
    public float planeSpeed;
    public float planeTurnSpeed;
    public bool isGameOn;
    /// <summary>
    /// Base turn speed restored into planeTurnSpeed on any restart that is not a granted second
    /// chance.
    /// </summary>
    public float actualturnspeed;
    public GameObject secondChanceDialog;
    public Text highScoreText,gamePlayDistance;
    public bool isUserRewarded;
    /// <summary>
    /// Distance carried over from before a second-chance restart; it is added to the camera-based
    /// distance in the live and final readouts.
    /// </summary>
    public float currentDistanceCovered;
    /// <summary>
    /// Camera-based distance at the moment a run begins, subtracted so the readout starts near 0 m
    /// instead of at the camera's absolute position.
    /// </summary>
    public int distanceDifference;
    public GameObject highestScoreImage;
    public Sprite playBtnSprite, unlockBtnSprite;
    public GameObject UpdatePanel;
    public GameObject singlePointText,doublePointText;
   
    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Restores full volume at scene start; restartBtn later sets volume from
        // UI_Manager.soundFlag instead.
        AudioListener.volume = 1;
        isGameOn = false;
        isUserRewarded = false;
        highScoreText.text = "High Score " + PlayerPrefs.GetInt("highScoreText") + " m";
        // Marks the craft in slot 0 as owned. Ownership is stored as a PlayerPrefs int keyed by
        // the craft's GameObject name, with 1 meaning bought.
        PlayerPrefs.SetInt(spaceCrafts[index].name, 1);
        pointsText.text = PlayerPrefs.GetInt("myCurrentPoints").ToString();
        Debug.Log("Total Points: "+PlayerPrefs.GetInt("myCurrentPoints"));
        gameTriesCount = 0;
        restartFlag = false;   
        index = 0;
        isGameOver = false;
        startGameFlag = false;
        swipeDetectionFlag = true;
        // PlayerFlightControl steers whichever craft is assigned here, so this must point at the
        // selected craft before flying.
        PlayerFlightControl.instance.spaceShip = spaceCrafts[index];
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Debug.Log("Internet not available");
        }
        else
        {
            Debug.Log("Internet available");
        }
        // Begins the intro fly-in, which chains through nowStartDrive into startTheGame.
        StartCoroutine(startingGameFun());
    }

    /// <summary>
    /// After 1.5 s, tweens the main camera to the world origin over 3 s.
    /// </summary>
    IEnumerator moveCamera()
    {
        yield return new WaitForSeconds(1.5f);
        iTween.MoveTo(mainCamera, iTween.Hash("x", 0f, "y", 0f, "z", 0, "time", 3, "easeType", iTween.EaseType.linear));
    }
    /// <summary>
    /// After 4 s, turns on the second light and every craft, slides craft 0 to x = 0, and pops each
    /// gameplay button in with an elastic scale.
    /// </summary>
    IEnumerator activePlanes()
    {
        yield return new WaitForSeconds(4);
        secondLight.SetActive(true);
        foreach (GameObject g in spaceCrafts)
            g.SetActive(true);
        iTween.MoveTo(spaceCrafts[0],iTween.Hash("x", 0, "time", 0.5f, "easeType", iTween.EaseType.linear));
        foreach (GameObject g in gamePlayButtons)
        {
            iTween.ScaleTo(g, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easeType", iTween.EaseType.easeOutElastic));
        }
    }

    public void loadNextScene(string sceneName)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(sceneName);
    }

    /// <summary>
    /// Buys the selected craft when the points shown in pointsText cover its price, persisting the
    /// new balance and ownership; otherwise it closes the warning dialog and opens the
    /// not-enough-points dialog.
    /// </summary>
    public void buySpaceCraftBtn()
    {
        int currentBalance = int.Parse(pointsText.text);
        // The price is the first space-separated word of the lock icon's first child Text; for
        // example "500 pts" gives 500. Both this text and pointsText must hold plain integers, or
        // int.Parse throws.
        var priceTextSplit = spaceCraftlockIcons[index].transform.GetChild(0).GetComponent<Text>().text.Split(' ');
        var price = int.Parse(priceTextSplit[0]);
        if(currentBalance>= price)
        {
            SoundManager.instance.planeBuySound.Play();
            planeBuyParticles.Play();
            //plane is purchased 
            currentBalance = currentBalance - price;
            PlayerPrefs.SetInt("myCurrentPoints", currentBalance);
            pointsText.text = currentBalance.ToString();
            spaceCraftlockIcons[index].SetActive(false);
            // Setting the name key to 1 is what makes activePlayBtn and startBtnFun treat this
            // craft as owned from now on.
            PlayerPrefs.SetInt(spaceCrafts[index].name,1);
            // The dialog panel is collapsed to zero scale before the dialog is hidden, so the next
            // warningDialogCoroutine can grow it again from nothing.
            warningDialog.transform.GetChild(0).localScale = new Vector3(0,0,0);
            warningDialog.SetActive(false);
            gamePlayButtons[0].GetComponent<Image>().sprite = playBtnSprite;
        }
        else
        {
            //Pop notification of Failure
            SoundManager.instance.buyingExcuseSound.Play();
            warningDialog.transform.GetChild(0).localScale = new Vector3(0, 0, 0);
            warningDialog.SetActive(false);
            pointsExcuseDialog.SetActive(true);
            //Code to Vibrate
            Handheld.Vibrate();
            StartCoroutine(warningDialogCoroutine(pointsExcuseDialog, pointsExcuseDialog.transform.GetChild(0).gameObject));
        }
    }

    /// <summary>
    /// Grows childObj with an elastic tween over 0.5 s, then after 2 s collapses it to zero scale
    /// and deactivates parentObj.
    /// </summary>
    public IEnumerator excuseDialogFun(GameObject parentObj,GameObject childObj)
    {
        iTween.ScaleTo(childObj, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "easeType", iTween.EaseType.easeOutElastic));
        yield return new WaitForSeconds(2);
        childObj.transform.localScale = new Vector3(0, 0, 0);
        parentObj.SetActive(false);
    }
    /// <summary>
    /// Only grows childObj to full size; the caller or a button is left to hide the dialog.
    /// </summary>
    public IEnumerator warningDialogCoroutine(GameObject parentObj, GameObject childObj)
    {
        iTween.ScaleTo(childObj, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "easeType", iTween.EaseType.easeOutElastic));
        yield return 0;

    }

    /// <summary>
    /// After 0.5 s, pops the high-score badge up to 0.6 local scale.
    /// </summary>
    IEnumerator showHighestScoreImage()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(highestScoreImage, iTween.Hash("x", 0.6f, "y", 0.6f, "time", 0.5f, "easeType", iTween.EaseType.easeOutElastic, "islocal", true));
        yield return new WaitForSeconds(0.6f);
    }

    /// <summary>
    /// Closes the second-chance dialog (also reached when its timer runs out) and shows the
    /// results, first possibly showing an interstitial or the rate-us prompt based on the try
    /// counters.
    /// </summary>
    public void videoSkipButton(GameObject obj)
    {
        isGameOver = false;
        if (gameTriesCount % 2 == 0)
        {
            gameTriesCount = 0;
            //show ad
          if(Application.internetReachability != NetworkReachability.NotReachable)
            {
                // A stored BuyAds value of 1 skips the interstitial.
                if(PlayerPrefs.GetInt("BuyAds") != 1)
                {
                    ShowAdd.showInterstitial();
                }
            }
        }


        if (rateUsTriesCount % 3 == 0)
        {
            rateUsTriesCount = 0;
            UI_Manager.instance.rateUsBtn();
        }

        // Works because videoBtnLifeTime is always started by its string name, which is what lets
        // it be stopped by name.
        StopCoroutine("videoBtnLifeTime");
        obj.SetActive(false);
        gameOverDialog.SetActive(true);
        // Distance is the secondary camera's z divided by 10 and negated, rounded by "{0:0}",
        // minus distanceDifference. For example, z = -1234 gives 123.4, shown as "123"; with
        // distanceDifference 20 that is "103 m". Unlike the other results paths,
        // currentDistanceCovered is not added here.
        distanceCalculated.text = (int.Parse(string.Format("{0:0}", (secondaryCamera.transform.position.z / 10) * -1)) -distanceDifference) + " m";
        var distanceCalculatedSplit = distanceCalculated.text.Split(' ');
        coinsCalculated.text = pointsText.text;
        var distance = int.Parse(distanceCalculatedSplit[0]);
        // A tie with the stored best also counts as a new high score, which starts the text
        // animator and the badge.
        if (distance >= PlayerPrefs.GetInt("highScoreText"))
        {
            //Save New Distance ,having high score
            PlayerPrefs.SetInt("highScoreText", distance);
            distanceCalculated.GetComponent<Animator>().enabled = true;
            StartCoroutine(showHighestScoreImage());
        }
        //Show results dialog
        iTween.ScaleTo(distanceCalculated.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easeType", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(coinsCalculated.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easeType", iTween.EaseType.easeOutElastic));
    }

    public void backBtnFun(GameObject obj)
    {
        UI_Manager.instance.noBtn(obj);
    }

    /// <summary>
    /// Started from Update while isGameOver is true. It clears the flag before its first yield, so
    /// each game over starts it only once.
    /// </summary>
    IEnumerator showGameOverDialog()
    {
        Debug.Log("Game Over");
        isGameOver = false;
        yield return new WaitForSeconds(1);
        //freeze the Plane
        planeController.SetActive(false);
        //CHeck is any ad is available
        if(ShowAdd.Instance.IsRewardedAdAvailable() && Application.internetReachability!=NetworkReachability.NotReachable)
        {
            secondChanceDialog.transform.GetChild(1).gameObject.GetComponent<Image>().fillAmount = 1;
            // videoShowed is written by restartBtn: 0 after a normal restart and 1 after a
            // second-chance restart, so the offer appears at most once per run.
            if (PlayerPrefs.GetInt("videoShowed") == 0)
            {
                //show ad
                StopCoroutine("videoBtnLifeTime");
                secondChanceDialog.transform.GetChild(1).gameObject.GetComponent<Image>().fillAmount = 1;
                secondChanceDialog.SetActive(true);
                // Starts the countdown by name so that restartBtn, videoSkipButton and this method
                // can stop it by name.
                StartCoroutine("videoBtnLifeTime");
            }
            else
            {
                secondChanceDialog.SetActive(false);
                gameOverDialog.SetActive(true);
                // Same distance formula as the live readout: rounded camera distance plus
                // carried-over currentDistanceCovered minus distanceDifference.
                distanceCalculated.text = (int.Parse(string.Format("{0:0}", (secondaryCamera.transform.position.z / 10) * -1))+Convert.ToInt32(currentDistanceCovered)-distanceDifference )+ " m";
                var distanceCalculatedSplit = distanceCalculated.text.Split(' ');
                coinsCalculated.text = pointsText.text;
                var distance = int.Parse(distanceCalculatedSplit[0]);
                if (distance >= PlayerPrefs.GetInt("highScoreText"))
                {
                    //Save New Distance ,having high score
                    PlayerPrefs.SetInt("highScoreText", distance);
                    distanceCalculated.GetComponent<Animator>().enabled = true;
                    StartCoroutine(showHighestScoreImage());
                }
                //Show results dialog
                iTween.ScaleTo(distanceCalculated.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easeType", iTween.EaseType.easeOutElastic));
                iTween.ScaleTo(coinsCalculated.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easeType", iTween.EaseType.easeOutElastic));
            }
        }
        else
        {
            //show results
            secondChanceDialog.SetActive(false);
            gameOverDialog.SetActive(true);
            distanceCalculated.text = (int.Parse(string.Format("{0:0}", (secondaryCamera.transform.position.z / 10) * -1))+Convert.ToInt32(currentDistanceCovered)-distanceDifference) + " m";
            var distanceCalculatedSplit = distanceCalculated.text.Split(' ');
            coinsCalculated.text = pointsText.text;
            var distance = int.Parse(distanceCalculatedSplit[0]);
            if (distance >= PlayerPrefs.GetInt("highScoreText"))
            {
                //Save New Distance ,having high score
                PlayerPrefs.SetInt("highScoreText", distance);
                distanceCalculated.GetComponent<Animator>().enabled = true;
                StartCoroutine(showHighestScoreImage());
            }
            //Show results dialog
            iTween.ScaleTo(distanceCalculated.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easeType", iTween.EaseType.easeOutElastic));
            iTween.ScaleTo(coinsCalculated.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easeType", iTween.EaseType.easeOutElastic));
        }
    }
    /// <summary>
    /// Drains the second-chance timer image from 1 toward 0 in steps of 0.01 every 0.1 s, about 10
    /// s in all, and then treats the offer as skipped. It exits early without skipping if the game
    /// is already running again.
    /// </summary>
    public IEnumerator videoBtnLifeTime()
    {
        for(float i=1; i>0; i-=0.01f)
        {
            if(!isGameOn)
            {
                secondChanceDialog.transform.GetChild(1).gameObject.GetComponent<Image>().fillAmount = i;
                yield return new WaitForSeconds(0.1f);
            }
            else
            {
                yield break;
            }
        }
        // Reached only when the loop runs to the end; the yield break above skips it once the game
        // is back on.
        videoSkipButton(secondChanceDialog);

    }
    /// <summary>
    /// Shows the update panel once, when this check has never fired before, the device is online,
    /// and Updater reports two different versions. The saved flag and destroying Updater stop it
    /// from running on later frames.
    /// </summary>
    private void _checkUpdate()
    {
        if (PlayerPrefs.GetInt("checkUpdate") == 0 && Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (Updater.instance._currentVersion != null && Updater.instance._LatestVersion != null)
            {
                if (Updater.instance && Updater.instance._currentVersion != Updater.instance._LatestVersion)
                {
                    UpdatePanel.SetActive(true);
                    iTween.ScaleTo(UpdatePanel.transform.GetChild(0).gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "easeType", iTween.EaseType.easeOutElastic));
                    PlayerPrefs.SetInt("checkUpdate", 1);
                    Destroy(Updater.instance.gameObject);

                }
            }


        }
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, but it only does anything until the checkUpdate preference has been
        // set to 1.
        _checkUpdate();

        //update distance
        gamePlayDistance.text = ( Convert.ToInt32(currentDistanceCovered)+ int.Parse(string.Format("{0:0}", (secondaryCamera.transform.position.z / 10) * -1) )-distanceDifference) + " m";
        if (isGameOver==true)
        {
            StartCoroutine(showGameOverDialog());
        }
        if (CF2Input.GetMouseButtonUp(0))
        {
            isScreenTouch = false;
        }

        // Spins the container about y at 3.6 degrees per second (360 × deltaTime × 0.01).
        containerMovemnet.transform.Rotate(0, (360 * Time.deltaTime) * 0.01f, 0);
        if (Input.GetMouseButtonDown(0))
        {
            Debug.Log("Button Pressed");
        }

        if (swipeDetectionFlag)
        {
            foreach (InputRig.Touch touch in CF2Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                {
                    // At touch start both points are set to the touch position, so the first
                    // movement is measured from where the finger landed.
                    fingerUp = touch.position;
                    fingerDown = touch.position;
                }

                //Detects Swipe while finger is still moving on screen
                if (touch.phase == TouchPhase.Moved)
                {
                    // When detectSwipeOnlyAfterRelease is true no swipe check runs here, and the
                    // Ended branch below only clears isScreenTouch.
                    if (!detectSwipeOnlyAfterRelease)
                    {
                        fingerDown = touch.position;
                        checkSwipe();
                    }
                }

                //Detects swipe after finger is released from screen
                if (touch.phase == TouchPhase.Ended)
                {
                    isScreenTouch = false;
                }
            }
        }
    }

    /// <summary>
    /// Leaves the selection view: hides button 1, pushes every craft to local z 2.5, slides buttons
    /// 2 and 3 out to ±1000, and drops button 0 to y -1900.
    /// </summary>
    public void SelectionBtn()
    {
        SoundManager.instance.clickSound.Play();
        iTween.ScaleTo(gamePlayButtons[1], iTween.Hash("x", 0, "y", 0, "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
       foreach (var s in spaceCrafts)
            iTween.MoveTo(s, iTween.Hash("z",2.5f, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));


        iTween.MoveTo(gamePlayButtons[2], iTween.Hash("x", 1000, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(gamePlayButtons[3], iTween.Hash("x", -1000, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(gamePlayButtons[0], iTween.Hash("x", 0, "y", -1900, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));

    }
    /// <summary>
    /// Grows every gameplay button back to full local scale with an elastic tween.
    /// </summary>
    void showSelectionButtons()
    {
        foreach (var s in gamePlayButtons)
            iTween.ScaleTo(s, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easeType", iTween.EaseType.easeOutElastic, "islocal", true));
    }
    /// <summary>
    /// Shows the next craft: the current one slides out to x 12 and the next slides in to x 0 over
    /// 0.5 s. The play button is disabled until activePlayBtn runs 0.55 s later, just after the
    /// tween ends.
    /// </summary>
    public void nextBtnFun()
    {
        backBtn.interactable = true;
        SoundManager.instance.planeSelectionLeftRightSound.Play();
        gamePlayButtons[0].GetComponent<Button>().enabled = false;
        iTween.MoveTo(spaceCrafts[index], iTween.Hash("x", 12, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
        // No bounds check here; the index stays valid because nextBtn is made non-interactable
        // once the last craft is reached.
        index += 1;
        iTween.MoveTo(spaceCrafts[index], iTween.Hash("x", 0, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
        if (index == spaceCrafts.Count-1)
        {
            nextBtn.interactable = false;
            backBtn.interactable = true;
        }
        foreach (var s in SoundManager.instance.enginesSound)
        {
            s.Stop();
        }
        // Only the selected craft's engine loop plays; all the others are stopped first.
        SoundManager.instance.enginesSound[index].Play();
        PlayerFlightControl.instance.spaceShip = spaceCrafts[index];
        StartCoroutine(activePlayBtn(spaceCrafts[index]));
    }
    /// <summary>
    /// Mirror of nextBtnFun: the current craft leaves to x -12, and backBtn turns off at index 0.
    /// </summary>
    public void backBtnFun()
    {
        nextBtn.interactable = true;
        SoundManager.instance.planeSelectionLeftRightSound.Play();
        gamePlayButtons[0].GetComponent<Button>().enabled = false;
        iTween.MoveTo(spaceCrafts[index], iTween.Hash("x", -12, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
        index -= 1;
        iTween.MoveTo(spaceCrafts[index], iTween.Hash("x", 0, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
        if (index == 0)
        {
            backBtn.interactable = false;
            nextBtn.interactable = true;

        }
        foreach (var s in SoundManager.instance.enginesSound)
        {
            s.Stop();
        }
        SoundManager.instance.enginesSound[index].Play();
        PlayerFlightControl.instance.spaceShip = spaceCrafts[index];
        StartCoroutine(activePlayBtn(spaceCrafts[index]));
    }

    /// <summary>
    /// Re-enables the play button, hides every lock icon, then shows the selected craft's lock and
    /// the unlock sprite unless its ownership key is exactly 1.
    /// </summary>
    IEnumerator activePlayBtn(GameObject activeSpaceCraft)
    {
        yield return new WaitForSeconds(0.55f);
        gamePlayButtons[0].GetComponent<Button>().enabled = true;
        foreach (var s in spaceCraftlockIcons)
            s.SetActive(false);
        

            // The lock icon shown is the one at the shared index, not one found from
            // activeSpaceCraft; the two match only while index still points at that craft.
            if (PlayerPrefs.GetInt(activeSpaceCraft.name) != 1)
            {
                
                    spaceCraftlockIcons[index].SetActive(true);
                gamePlayButtons[0].GetComponent<Image>().sprite = unlockBtnSprite;
            }
            else
            {
                spaceCraftlockIcons[index].SetActive(false);
                gamePlayButtons[0].GetComponent<Image>().sprite = playBtnSprite;
        }
    }
    /// <summary>
    /// Starts a run with the selected craft if it is owned, or shows the warning dialog if it is
    /// not. Any nonzero ownership value counts as owned here, while activePlayBtn requires exactly
    /// 1.
    /// </summary>
    public void startBtnFun()
    {
        SoundManager.instance.clickSound.Play();
        SoundManager.instance.hurdlesBGSound.Play();
        foreach (var g in UI_Manager.instance.settingsButtons)
        {
            // Each settings button is moved to the height of gamePlayButtons[4] and hidden.
            g.transform.position = new Vector2(g.transform.position.x, instance.gamePlayButtons[4].transform.position.y);
            g.SetActive(false);
        }
        //Used to Get Active

        if (PlayerPrefs.GetInt(spaceCrafts[index].name) != 0)
        {
            foreach (var s in SoundManager.instance.enginesSound)
            {
                s.Stop();
            }
            SoundManager.instance.enginesSound[index].Play();

            PlayerFlightControl.instance.spaceShip = spaceCrafts[index];
            // Turning on the platform generator point and the object pooler begins the obstacle
            // course.
            platformGeneratorPoint.SetActive(true);
            ObjectPooler.SetActive(true);
            foreach (var s in gamePlayButtons)
                iTween.ScaleTo(s, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));
            foreach (var s in spaceCrafts)
            {
                // Crafts are matched by name, so two crafts with the same name would both stay
                // visible.
                if (s.name != spaceCrafts[index].name)
                {
                    s.SetActive(false);
                }
            }
            iTween.MoveTo(gamePlayButtons[2], iTween.Hash("x", 1832, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(gamePlayButtons[3], iTween.Hash("x", -1832, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
            foreach(var s in spaceCrafts)
             iTween.MoveTo(s, iTween.Hash("z", 0, "time", 0.2f, "easeType", iTween.EaseType.linear, "islocal", true));

            // The controller is enabled after a 1 s delay so the button and craft tweens above can
            // finish first.
            StartCoroutine(activeThePlaneController());
        }
        else
        {
            SoundManager.instance.warningSound.Play();
            warningDialog.SetActive(true);
            StartCoroutine(warningDialogCoroutine(warningDialog, warningDialog.transform.GetChild(0).gameObject));
        }
        
    }
    /// <summary>
    /// Finishes a run start: records the distance baseline, resets points to 0, shows the HUD,
    /// places the craft at local (0, -3, 0), starts the speed ramp, and removes leftover iTween
    /// components so idle tweens stop moving the crafts.
    /// </summary>
    IEnumerator activeThePlaneController()
    {
        yield return new WaitForSeconds(1);
        // Taking the baseline here makes the live readout start at about 0 m from wherever the
        // camera already is.
        distanceDifference = int.Parse(string.Format("{0:0}", (secondaryCamera.transform.position.z / 10) * -1));
        spaceCrafts[index].transform.GetChild(4).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        planeController.SetActive(true);
        pointsText.text = "0";
        iTween.ScaleTo(gamePlayButtons[5], iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easeType", iTween.EaseType.easeOutElastic, "islocal", true));
        iTween.ScaleTo(gamePlayDistance.gameObject, iTween.Hash("x", 0.5f, "y", 0.5f, "time", 1.0f, "easeType", iTween.EaseType.easeOutElastic, "islocal", true));
        spaceCrafts[index].transform.localPosition = new Vector3(0, -3, 0);
        startGameFlag = true;
        // Started by name so it can later be stopped by name.
        StartCoroutine("increasePlaneSpeed");
        foreach(var s in spaceCrafts)
        {
            Destroy(s.GetComponent<iTween>());
        }
    }
    /// <summary>
    /// Beam-and-ascent cutscene. The beam length grows from 0 to 12 in 0.5 steps (25 steps), the
    /// camera and craft rise to y = 25, and the craft shrinks to zero. It ends with the same z -25
    /// fly-out that calls nowStartDrive.
    /// </summary>
    IEnumerator movePlaneUp()
    {
        plasmaBeam.GetComponent<Forge3D.F3DBeam>().MaxBeamLength = 0;
        plasmaBeam.SetActive(true);
        yield return new WaitForSeconds(1);
        plasmaBeam.GetComponent<LineRenderer>().widthMultiplier = 4;
        plasmaBeam.transform.GetChild(0).gameObject.SetActive(true);
        for (float j = 0; j <= 12; j += 0.5f)
        {

            plasmaBeam.GetComponent<Forge3D.F3DBeam>().MaxBeamLength = j;
            yield return new WaitForSeconds(0.01f);
        }
        getParticles.SetActive(true);
        yield return new WaitForSeconds(1);
        plasmaBeam.SetActive(false);
        yield return new WaitForSeconds(2);
        mainCamera.GetComponent<Animator>().enabled = false;
        iTween.MoveTo(mainCamera, iTween.Hash("y", 25, "speed", 5, "easeType", iTween.EaseType.linear));
        iTween.MoveTo(spaceCrafts[index], iTween.Hash("y", 25, "speed", 5.2f, "easeType", iTween.EaseType.linear));
        secondaryGlowParticle.Play();
        yield return new WaitForSeconds(5);
        secondLight.SetActive(false);
        getParticles.SetActive(false);
        glowparticle.Play();
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(glowparticle.gameObject, iTween.Hash("x", 7, "y", 7, "z", 7, "speed", 6, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(spaceCrafts[index], iTween.Hash("x", 0, "y", 0, "z", 0, "speed", 2, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(3);
        if(spaceCrafts[index].tag=="rotate_it")
        {
            spaceCrafts[index].transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        else
        {
            spaceCrafts[index].transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        // Retagging as myPlane, enabling the animators and switching the camera to
        // spaceCameraAnimation matches the setup done in startingGameFun.
        spaceCrafts[index].tag = "myPlane";
        spaceCrafts[index].GetComponent<Animator>().enabled = true;
        mainCamera.GetComponent<Animator>().enabled = true;
        mainCamera.GetComponent<Animator>().runtimeAnimatorController = spaceCameraAnimation;
        // iTween calls nowStartDrive on this GameObject when the move completes, which hands
        // control to the start or restart sequence.
        iTween.MoveTo(spaceCrafts[index], iTween.Hash("z", -25, "speed", 4, "easeType", iTween.EaseType.linear, "onComplete", "nowStartDrive", "onCompleteTarget", this.gameObject));

    }
    /// <summary>
    /// Intro sequence started from Start: it plays the glow effects, waits 1.5 s, fires the craft's
    /// first two child particle systems, and flies it to z -25 at speed 7.5 at double
    /// camera-animation speed, ending in nowStartDrive.
    /// </summary>
    IEnumerator startingGameFun()
    {
        SoundManager.instance.planeStartingSound.Play();
        glowparticle.Play();
        secondaryGlowParticle.Play();
        iTween.ScaleTo(glowparticle.gameObject, iTween.Hash("x", 7, "y", 7, "z", 7, "speed", 6, "easeType", iTween.EaseType.linear));
        yield return new WaitForSeconds(1.5f);
        spaceCrafts[index].transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
        spaceCrafts[index].transform.GetChild(1).gameObject.GetComponent<ParticleSystem>().Play();
        spaceCrafts[index].tag = "myPlane";
        spaceCrafts[index].GetComponent<Animator>().enabled = true;
        mainCamera.GetComponent<Animator>().enabled = true;
        mainCamera.GetComponent<Animator>().runtimeAnimatorController = spaceCameraAnimation;
        mainCamera.GetComponent<Animator>().speed = 2;
        iTween.MoveTo(spaceCrafts[index], iTween.Hash("z", -25, "speed", 7.5f, "easeType", iTween.EaseType.linear, "onComplete", "nowStartDrive", "onCompleteTarget", this.gameObject));
    }
    /// <summary>
    /// Callback at the end of every fly-out. It moves spaceCraftObject onto the selected craft,
    /// parents all crafts under it so they move together, then runs the first-run or restart setup.
    /// </summary>
    void nowStartDrive()
    {
        SoundManager.instance.enginesSound[index].Play();
        Debug.Log("Inside Other Function");
        spaceCraftObject.transform.position = spaceCrafts[index].transform.position;
        foreach (var s in spaceCrafts)
        {
            s.transform.parent = spaceCraftObject.transform;
        }
        if (!restartFlag)
            StartCoroutine(startTheGame());
        else
        {
            StartCoroutine(againStartTheGame());
        }
    }
    /// <summary>
    /// Restart version of startTheGame. It adds the HUD reset, the points reset and a fresh
    /// distance baseline, but does not show the selection buttons or the idle motion.
    /// </summary>
    IEnumerator againStartTheGame()
    {
        yield return new WaitForSeconds(0.5f);
        secondaryCamera.GetComponent<Animator>().enabled = false;
        secondaryCamera.GetComponent<SmoothFollow>().enabled = true;
        // Setting parent keeps world position, so parenting to the camera, setting the local
        // offset and then reparenting leaves spaceCraftObject at a fixed offset from the camera's
        // current pose.
        spaceCraftObject.transform.parent = secondaryCamera.transform;
        spaceCraftObject.transform.localPosition = new Vector3(0, -3, 11);
        spaceCraftObject.transform.parent = GameObject.Find("Space Crafts").transform;
        spaceCrafts[index].transform.localPosition = new Vector3(0, -3, 0);
        planeController.SetActive(true);
        SoundManager.instance.hurdlesBGSound.Play();
        
        // Points go back to 0 on a restart unless the restart was a reward, in which case the
        // reward flag is cleared and the points are kept.
        if (restartFlag&& !isUserRewarded)
        {
            pointsText.text = "0";
        }
        if(isUserRewarded)
        {
            instance.isUserRewarded = false;
        }
        iTween.ScaleTo(gamePlayButtons[5], iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easeType", iTween.EaseType.easeOutElastic, "islocal", true));
        iTween.ScaleTo(gamePlayDistance.gameObject, iTween.Hash("x", 0.5f, "y", 0.5f, "time", 1.0f, "easeType", iTween.EaseType.easeOutElastic, "islocal", true));
        iTween.ScaleTo(secondaryGlowParticle.gameObject, iTween.Hash("x", 6, "y", 6, "z", 6, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
        spaceCraftObject.GetComponent<PlayerFlightControl>().enabled = true;
        spaceCraftObject.GetComponent<PlayerFlightControl>().speed = planeSpeed;
        moveableParticles.Play();
        isGameOn = true;
        startGameFlag = true;
        // The baseline is taken again after the camera is repositioned; carried-over distance
        // lives in currentDistanceCovered instead.
        distanceDifference =int.Parse(string.Format("{0:0}", (secondaryCamera.transform.position.z / 10) * -1));
        StartCoroutine("increasePlaneSpeed");
    }


    /// <summary>
    /// Speed ramp run every 30 s while the game is on and not paused. Each pass raises turn speed
    /// by 2 while it is at most 55, and pushes speed 30 further negative while it is at least -420.
    /// From -90 it goes -120, -150, … and stops after reaching -450.
    /// </summary>
    public IEnumerator increasePlaneSpeed()
    {
        if (!UI_Manager.instance.pauseFlag)
        {
            if (spaceCraftObject.GetComponent<PlayerFlightControl>().turnspeed <= 55)
            {
                planeTurnSpeed = planeTurnSpeed + 2;
                spaceCraftObject.GetComponent<PlayerFlightControl>().turnspeed = planeTurnSpeed;
              
            }
            if (planeSpeed >= -420)
            {
                planeSpeed = planeSpeed - 30;
                spaceCraftObject.GetComponent<PlayerFlightControl>().speed = planeSpeed;
            }
        }
        yield return new WaitForSeconds(30);
        // Reschedules itself by name; if the game is off or paused at this moment the ramp stops
        // until it is started again.
        if (isGameOn && UI_Manager.instance.pauseFlag == false)
            StartCoroutine("increasePlaneSpeed");
    }
    /// <summary>
    /// First-run setup after the intro: attaches the camera follow, enables flight control at
    /// planeSpeed, turns on asteroids, shows the HUD, pause and selection buttons, and tilts each
    /// craft before starting the idle sway.
    /// </summary>
    IEnumerator startTheGame()
    {
        yield return new WaitForSeconds(1);
        secondaryCamera.GetComponent<Animator>().enabled = false;
        secondaryCamera.GetComponent<SmoothFollow>().enabled = true;
        spaceCraftObject.transform.parent = secondaryCamera.transform;
        spaceCraftObject.transform.localPosition = new Vector3(0, -3, 11);
        spaceCraftObject.transform.parent = GameObject.Find("Space Crafts").transform;
        spaceCraftObject.GetComponent<PlayerFlightControl>().enabled = true;
        spaceCraftObject.GetComponent<PlayerFlightControl>().speed = planeSpeed;
        moveableParticles.Play();
        isGameOn = true;
        AsteroidsVolume.SetActive(true);
        iTween.ScaleTo(gamePlayButtons[5], iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easeType", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(UI_Manager.instance.pauseBtn, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "easeType", iTween.EaseType.easeOutElastic));
        showSelectionButtons();
        iTween.ScaleTo(secondaryGlowParticle.gameObject, iTween.Hash("x", 6, "y", 6, "z", 6, "time", 0.5f, "easeType", iTween.EaseType.linear, "islocal", true));
        foreach (var s in spaceCrafts)
        {
            iTween.RotateTo(s, iTween.Hash("z", -5, "time", 1.5f, "easeType", iTween.EaseType.linear, "islocal", true));
            // Every craft is pinned to local y -3 so the carousel lines up with the flying craft.
            s.transform.localPosition = new Vector3(s.transform.localPosition.x, -3, s.transform.localPosition.z);
        }
        yield return new WaitForSeconds(1.5f);
        //Idel move plane
        idleMovementPlane();
    }
    /// <summary>
    /// Turns off the selected craft's animator so iTween can sway every craft between z rotations
    /// of ±5 in a ping-pong loop; activeThePlaneController later destroys these tweens.
    /// </summary>
    void idleMovementPlane()
    {
        spaceCrafts[index].GetComponent<Animator>().enabled = false;
        foreach (var s in spaceCrafts)
        {
            iTween.RotateTo(s, iTween.Hash("z", 5, "time", 1.5f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "islocal", true));
            s.transform.localScale = new Vector3(1, 1, 1);
        }
    }
    /// <summary>
    /// Resets the scene for a new run. Passing 1 keeps the distance already flown for a second
    /// chance, and that value is also stored as videoShowed so the offer isn't repeated. The method
    /// ends by flying the craft in again through restartCoroutine.
    /// </summary>
    public void restartBtn(int videoShowValue)
    {
        if (UI_Manager.instance.soundFlag == true)
            AudioListener.volume = 1;
        else
            AudioListener.volume = 0;
        highestScoreImage.transform.localScale = new Vector3(0, 0, 0);
        UI_Manager.instance.pauseFlag = false;
        if (videoShowValue == 1)
        {
            //when videoShowValue=1,the user get a second chance hence start at that same theDistance
            currentDistanceCovered = (secondaryCamera.transform.position.z / 10) * -1 - distanceDifference;
        }
        else
        {
            currentDistanceCovered = 0;
        }
        //restart functions
        secondaryGlowParticle.gameObject.transform.localScale = new Vector3(0,0,0);
        moveableParticles.Stop();
        gamePlayDistance.gameObject.transform.localScale = new Vector3(0, 0, 0);
        distanceCalculated.GetComponent<Animator>().enabled = false;
        distanceCalculated.color = new Color32(125, 249, 255, 255);
        PlayerPrefs.SetInt("videoShowed", videoShowValue);
        secondChanceDialog.transform.GetChild(1).gameObject.GetComponent<Image>().fillAmount = 1;
        secondChanceDialog.SetActive(false);
        StopCoroutine("videoBtnLifeTime");
        StopCoroutine("increasePlaneSpeed");
        // A granted second chance keeps the current speed and turn speed and only clears its flag;
        // otherwise both go back to their starting values.
        if (ShowAdd.Instance.isSecondChanceGet==true)
        {
            ShowAdd.Instance.isSecondChanceGet=false;
        }
        else
        {
            planeSpeed = -90;
            planeTurnSpeed = actualturnspeed;
           
        }
        SoundManager.instance.clickSound.Play();
        spaceCraftObject.transform.rotation= Quaternion.Euler(0, 0,0);
        int randomValue= UnityEngine.Random.Range(0, skyBoxes.Count);
        // Each restart picks a random skybox; skyBoxes must not be empty, or the index is out of
        // range.
        RenderSettings.skybox = skyBoxes[randomValue];
        spaceCrafts[index].transform.position = new Vector3(0, 25, 12);
        secondaryCamera.transform.position = new Vector3(0, 25, -6);
        Destroy(PlatformGenerator.instance.previousHurdle);
        Destroy(GameObject.Find("PreviousHurdle"));
        spaceCrafts[index].transform.localRotation = Quaternion.EulerAngles(0, 0, 0);
        restartFlag = true;
        distanceCalculated.gameObject.transform.localScale = new Vector3(0, 0, 0);
        coinsCalculated.gameObject.transform.localScale = new Vector3(0, 0, 0);
        gamePlayButtons[5].transform.localScale = new Vector3(0, 0, 0);
        gamePlayButtons[4].transform.localScale = new Vector3(0, 0, 0);
        //enable the colliding  hurdle
        if(collidingHurdle != null)
            collidingHurdle.SetActive(true);
        // Every pooled hurdle and point clone is deactivated so the generator starts from an empty
        // course.
        int childCount = PlatformGenerator.instance.hurdleCloneObject.transform.childCount;
        int pointChildCount = PlatformGenerator.instance.pointCloneObject.transform.childCount;
        for (int i = 0; i < childCount; i++)
        {
            PlatformGenerator.instance.hurdleCloneObject.transform.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < pointChildCount; i++)
        {
            PlatformGenerator.instance.pointCloneObject.transform.GetChild(i).gameObject.SetActive(false);
        }
        //reactive and ready
        spaceCraftObject.GetComponent<PlayerFlightControl>().enabled = false;

        // Detaching the craft from spaceCraftObject before moving both lets the craft be placed at
        // (0, 25, 12) on its own; nowStartDrive reattaches it later.
        spaceCrafts[index].transform.parent = GameObject.Find("Space Crafts").transform;
        spaceCraftObject.transform.position = new Vector3(12, -1, 12);
        spaceCrafts[index].transform.position = new Vector3(0, 25, 12);
        // Starting from zero scale hides the craft until its animator runs during the fly-in.
        spaceCrafts[index].transform.localScale = new Vector3(0, 0, 0);
        spaceCrafts[index].SetActive(true);
        StartCoroutine(restartCoroutine());
    }

    /// <summary>
    /// Second stage of a restart. When it comes from the pause dialog it also banks the on-screen
    /// points into myCurrentPoints and halts the old run. It then rebinds the camera animator,
    /// re-runs PlatformGenerator setup, and flies the craft to z -25 at speed 14.5. Because
    /// restartFlag is set, nowStartDrive continues into againStartTheGame.
    /// </summary>
    IEnumerator restartCoroutine()
    {
        yield return new WaitForSeconds(0.2f);
        gameOverDialog.SetActive(false);
        if (UI_Manager.instance.pauseDialog.activeSelf == true)
        {
            UI_Manager.instance.pauseDialog.SetActive(false);
            spaceCrafts[index].SetActive(false);
            StopCoroutine("increasePlaneSpeed");
            instance.secondaryCamera.GetComponent<SmoothFollow>().enabled = false;
           
            // pointsText must hold a plain integer here; its value is added to the stored total.
            PlayerPrefs.SetInt("myCurrentPoints", PlayerPrefs.GetInt("myCurrentPoints") +int.Parse(instance.pointsText.text));
            Debug.Log("Total Points: " + PlayerPrefs.GetInt("myCurrentPoints"));
            instance.planeController.SetActive(false);
            instance.spaceCraftObject.GetComponent<PlayerFlightControl>().speed = 0;
        }
        // Rebind resets the camera animator's bindings and state before the controller is
        // reassigned and its speed set to 4.
        secondaryCamera.GetComponent<Animator>().Rebind();
        secondaryCamera.GetComponent<Animator>().runtimeAnimatorController = spaceCameraAnimation;
        secondaryCamera.GetComponent<Animator>().speed = 4;
        spaceCrafts[index].GetComponent<Animator>().speed = 2;
        yield return new WaitForSeconds(0.2f);
        SoundManager.instance.planeStartingSound_afterRestart.Play();
        PlatformGenerator.instance.Start();
        spaceCrafts[index].SetActive(true);
        spaceCrafts[index].transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
        spaceCrafts[index].transform.GetChild(1).gameObject.GetComponent<ParticleSystem>().Play();
        secondaryCamera.GetComponent<Animator>().enabled = true;
        spaceCrafts[index].GetComponent<Animator>().enabled = true;
        iTween.MoveTo(spaceCrafts[index], iTween.Hash("z", -25, "speed", 14.5f, "easeType", iTween.EaseType.linear, "onComplete", "nowStartDrive", "onCompleteTarget", this.gameObject));
    }

    /// <summary>
    /// Classifies the motion since fingerUp by its larger axis, once that axis passes
    /// SWIPE_THRESHOLD. For example, (100,100) to (130,105) is 30 horizontal against 5 vertical, so
    /// it counts as a right swipe. After a swipe, fingerUp moves to the current point so a long
    /// drag can give several swipes.
    /// </summary>
    void checkSwipe()
    {
        if (verticalMove() > SWIPE_THRESHOLD && verticalMove() > horizontalMove())
        {
            //check if the swipe is Up or Down
            if (fingerDown.y - fingerUp.y  > 0)//up swipe
            {
                OnSwipeUp();
            }
            else if (fingerDown.y - fingerUp.y  < 0)//Down swipe
            {
                OnSwipeDown();
            }
            // Restarting the measurement from here stops the same movement from firing again on
            // the next frame.
            fingerUp = fingerDown;
        }

        //swipe left or right
        else if (horizontalMove() > SWIPE_THRESHOLD && horizontalMove() > verticalMove())
        {
            if (fingerDown.x - fingerUp.x > 0)//Right swipe
            {
                OnSwipeRight();
            }
            else if (fingerDown.x - fingerUp.x  < 0)//Left swipe
            {
                OnSwipeLeft();
            }
            fingerUp = fingerDown;
        }

        else
        {
        }
    }

    /// <summary>
    /// Absolute vertical distance between the reference point and the current touch.
    /// </summary>
    float verticalMove()
    {
        return Mathf.Abs(fingerDown.y - fingerUp.y);
    }

    /// <summary>
    /// Absolute horizontal distance between the reference point and the current touch.
    /// </summary>
    float horizontalMove()
    {
        return Mathf.Abs(fingerDown.x - fingerUp.x  );
    }

    //////////////////////////////////CALLBACK FUNCTIONS/////////////////////////////
    void OnSwipeUp()
    {
        Debug.Log("Swipe UP");
    }

    void OnSwipeDown()
    {
        Debug.Log("Swipe Down");
    }

    /// <summary>
    /// Left and right swipes spin the selected craft about y by 360 × deltaTime degrees, so the
    /// turn per swipe depends on frame time.
    /// </summary>
    void OnSwipeLeft()
    {
        Debug.Log("Swipe Left");
        isScreenTouch = true;
        spaceCrafts[index].transform.Rotate(0, (360 * Time.deltaTime), 0);

    }

    /// <summary>
    /// Same as the left swipe but in the opposite direction.
    /// </summary>
    void OnSwipeRight()
    {
        Debug.Log("Swipe Right");
        isScreenTouch = true;
        
        spaceCrafts[index].transform.Rotate(0, (-360 * Time.deltaTime), 0);
    }

}
