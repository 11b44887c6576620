/*
 * Simulates a drivable truck built from a body rigidbody and wheel rigidbodies held by
 * ConfigurableJoints, with engine sound, exhaust smoke, lights, gauges and a fuel limit. Each
 * frame Update reads the shared input flags (gas, fren, sag, sol, cal), keys, a UI steering wheel
 * or the accelerometer. It steers by setting joint target rotations and drives, brakes or reverses
 * by adding torque to the wheel rigidbodies. Gear changes run through the VitesAt and VitesDusur
 * coroutines, which share currentGear, RPM, once, BackGear and Reverse with Update and hold the
 * truck in gear 0 for a short time before the new gear applies. FixedUpdate refreshes the left and
 * right torque ratios that the drive loops in Update read. Start must run first, because it finds
 * the gauges by tag and adds the audio sources that Update later reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class truckk_yeni : MonoBehaviour {
  /// <summary>
  /// Shift gate: set false whenever a shift coroutine is started and set true again only when
  /// VitesAt or VitesDusur finishes, so the automatic checks cannot queue a second shift while one
  /// is pending.
  /// </summary>
  private bool once = true;

  [HideInInspector]
  public float Benzin = 320;
  /// <summary>
  /// Chooses the low-RPM exhaust effect: Gass while true, Gass2 once WheelRPM has entered the mid
  /// band under throttle or reverse. Nothing in this class sets it back to true.
  /// </summary>
  bool deg = true;

  [HideInInspector]
  public float RPM = 1000;

  /// <summary>
  /// Angular velocity of the slowest-spinning wheel. Update rebuilds it each frame and uses it to
  /// derive WheelRPM.
  /// </summary>
  private Vector3 Minn = new Vector3(10000, 10000, 10000);

  public float gass_speed_min = 0.4f;
  public float gass_speed_max = 0.7f;
  public float gass_emission = 200;
  public float gass_startlifetime_min = 4;
  public float gass_startlifetime_max = 5;
  public float gass_startsize_min = 0.3f;
  public float gass_startsize_max = 0.4f;

  public float gass2_speed_min = 0.2f;
  public float gass2_speed_max = 0.4f;
  public float gass2_emission = 150;
  public float gass2_startlifetime_min = 2.6f;
  public float gass2_startlifetime_max = 2.9f;
  public float gass2_startsize_min = 0.6f;
  public float gass2_startsize_max = 0.6f;

  public float Aragass_speed_min = 1;
  public float Aragass_speed_max = 2;
  public float Aragass_emission = 200;
  public float Aragass_startlifetime_min = 0.4f;
  public float Aragass_startlifetime_max = 1.4f;
  public float Aragass_startsize_min = 0.35f;
  public float Aragass_startsize_max = 0.45f;

  /// <summary>
  /// True while the start-up smoke burst and wheel release should run. Duman_bitirme clears it two
  /// seconds after the engine starts, and stopping the engine sets it again.
  /// </summary>
  public bool temp = true;
  /// <summary>
  /// Keeps the fuel warning and refill-panel checks active; cleared when the panel is shown, after
  /// which the warning sound is stopped every frame.
  /// </summary>
  public bool benzinbit = true;
  /// <summary>
  /// Direction of the warning image's alpha pulse: true fades it in, false fades it out.
  /// </summary>
  bool tmmm = true;

  float degeralpha;
  /// <summary>
  /// Lets the fuel warning sound start only once.
  /// </summary>
  public bool ses = true;
  /// <summary>
  /// Manual shift requests, each cleared in the frame it is handled. vitesArtir is only handled
  /// below gear 3, so it stays set while currentGear is 3 or higher.
  /// </summary>
  public bool vitesArtir = false;
  public bool vitesDusur = false;

  public AudioMixerGroup Mixer;
  public Transform Direk;
  public Transform Benzin_gst;
  public Transform hiz_gst;
  public Transform rpm_gst;

  public Transform benznggg;

  /// <summary>
  /// Steering input source read from PlayerPrefs "kontrol": 0 uses keys or the sag/sol flags, 1
  /// uses the tagged steering wheel UI, and 2 uses the accelerometer.
  /// </summary>
  private int kontroltip;
  /// <summary>
  /// Speed in km/h, which HizYazirma converts from m/s by multiplying by 3.6.
  /// </summary>
  private int hizKm;

  public AudioClip idleClip, StartClip, HighClip, GearClip, NormalClip, LowClip, StopClip;
  /// <summary>
  /// True while the engine loop sounds should be mixed. It is set every frame while calistir is
  /// true and cleared when the engine is stopped.
  /// </summary>
  public bool Basla;
  public Transform idleSound, StartSound, HighSound, GearShiftSound, NormalSound, LowSound, StopSound;
  /// <summary>
  /// Rate scale for all engine-sound volume fades; each band below multiplies it by its own factor.
  /// </summary>
  public float sesDeger;

  /// <summary>
  /// Initialises fuel, finds the tagged UI objects, parks the wheels, and creates one AudioSource
  /// plus a reverb zone on each sound transform. It assumes every sound transform and Wheels entry
  /// is assigned, and that each wheel has a ConfigurableJoint and a Rigidbody.
  /// </summary>
  void Start() {
    this.Benzin = 320;
    // When PlayerPrefs "Benzin_mik" is 1, fuel rises at half the inspector rate.
    if (PlayerPrefs.GetInt("Benzin_mik") == 1) {
      benzin_hizi = this.benzin_hizi / 2;
    }
    Benzin_gst = GameObject.FindGameObjectWithTag("benzin").transform;
    benznggg = GameObject.FindGameObjectWithTag("benznggg").transform;

    hiz_gst = GameObject.FindGameObjectWithTag("hiz").transform;
    rpm_gst = GameObject.FindGameObjectWithTag("rpm").transform;
    // Keeps the body's first child from rotating during the first four seconds; kitle releases it.
    transform.GetChild(0).GetComponent<Rigidbody>().freezeRotation = true;
    StartCoroutine(kitle());

    // A position drive with a huge spring and no damper holds each wheel at its joint target,
    // acting as a parking lock until the engine starts.
    for (int i = 0; i < Wheels.Length; i++) {
      JointDrive xDrive = new JointDrive();
      xDrive.mode = JointDriveMode.Position;
      xDrive.positionSpring = 1e+10f;
      xDrive.positionDamper = 0;
      xDrive.maximumForce = 2e+9f;
      Wheels[i].GetComponent<ConfigurableJoint>().angularXDrive = xDrive;
    }

    // Each source is created disabled. Update enables the start and stop sources on ignition and
    // the four looping layers while the engine runs.
    idleSound.gameObject.AddComponent<AudioSource>();
    idleSound.GetComponent<AudioSource>().clip = idleClip;
    idleSound.GetComponent<AudioSource>().playOnAwake = true;
    idleSound.GetComponent<AudioSource>().loop = true;
    idleSound.GetComponent<AudioSource>().enabled = false;
    idleSound.GetComponent<AudioSource>().spatialBlend = 1;
    idleSound.GetComponent<AudioSource>().minDistance = 10;
    idleSound.GetComponent<AudioSource>().outputAudioMixerGroup = Mixer;
    idleSound.gameObject.AddComponent<AudioReverbZone>();
    idleSound.GetComponent<AudioReverbZone>().reverbPreset = AudioReverbPreset.Forest;

    StartSound.gameObject.AddComponent<AudioSource>();
    StartSound.GetComponent<AudioSource>().clip = StartClip;
    StartSound.GetComponent<AudioSource>().playOnAwake = true;
    StartSound.GetComponent<AudioSource>().enabled = false;
    StartSound.GetComponent<AudioSource>().spatialBlend = 1;
    StartSound.GetComponent<AudioSource>().minDistance = 10;
    StartSound.GetComponent<AudioSource>().outputAudioMixerGroup = Mixer;
    StartSound.gameObject.AddComponent<AudioReverbZone>();
    StartSound.GetComponent<AudioReverbZone>().reverbPreset = AudioReverbPreset.Forest;

    LowSound.gameObject.AddComponent<AudioSource>();
    LowSound.GetComponent<AudioSource>().clip = LowClip;
    LowSound.GetComponent<AudioSource>().playOnAwake = true;
    LowSound.GetComponent<AudioSource>().loop = true;
    LowSound.GetComponent<AudioSource>().enabled = false;
    LowSound.GetComponent<AudioSource>().spatialBlend = 1;
    LowSound.GetComponent<AudioSource>().minDistance = 10;
    // The low, normal and high layers start silent, and the RPM bands in Update fade them in.
    LowSound.GetComponent<AudioSource>().volume = 0;
    LowSound.GetComponent<AudioSource>().outputAudioMixerGroup = Mixer;
    LowSound.gameObject.AddComponent<AudioReverbZone>();
    LowSound.GetComponent<AudioReverbZone>().reverbPreset = AudioReverbPreset.Forest;

    NormalSound.gameObject.AddComponent<AudioSource>();
    NormalSound.GetComponent<AudioSource>().clip = NormalClip;
    NormalSound.GetComponent<AudioSource>().playOnAwake = true;
    NormalSound.GetComponent<AudioSource>().loop = true;
    NormalSound.GetComponent<AudioSource>().enabled = false;
    NormalSound.GetComponent<AudioSource>().spatialBlend = 1;
    NormalSound.GetComponent<AudioSource>().minDistance = 10;
    NormalSound.GetComponent<AudioSource>().volume = 0;
    NormalSound.GetComponent<AudioSource>().outputAudioMixerGroup = Mixer;
    NormalSound.gameObject.AddComponent<AudioReverbZone>();
    NormalSound.GetComponent<AudioReverbZone>().reverbPreset = AudioReverbPreset.Forest;

    HighSound.gameObject.AddComponent<AudioSource>();
    HighSound.GetComponent<AudioSource>().clip = HighClip;
    HighSound.GetComponent<AudioSource>().playOnAwake = true;
    HighSound.GetComponent<AudioSource>().loop = true;
    HighSound.GetComponent<AudioSource>().enabled = false;
    HighSound.GetComponent<AudioSource>().spatialBlend = 1;
    // The high layer's much smaller min distance makes it begin attenuating much closer to the
    // listener than the other sources.
    HighSound.GetComponent<AudioSource>().minDistance = 0.2f;
    HighSound.GetComponent<AudioSource>().volume = 0;
    HighSound.GetComponent<AudioSource>().outputAudioMixerGroup = Mixer;
    HighSound.gameObject.AddComponent<AudioReverbZone>();
    HighSound.GetComponent<AudioReverbZone>().reverbPreset = AudioReverbPreset.Forest;

    StopSound.gameObject.AddComponent<AudioSource>();
    StopSound.GetComponent<AudioSource>().clip = StopClip;
    StopSound.GetComponent<AudioSource>().playOnAwake = true;
    StopSound.GetComponent<AudioSource>().enabled = false;
    StopSound.GetComponent<AudioSource>().spatialBlend = 1;
    StopSound.GetComponent<AudioSource>().minDistance = 10;
    StopSound.GetComponent<AudioSource>().outputAudioMixerGroup = Mixer;
    StopSound.gameObject.AddComponent<AudioReverbZone>();
    StopSound.GetComponent<AudioReverbZone>().reverbPreset = AudioReverbPreset.Forest;

    GearShiftSound.gameObject.AddComponent<AudioSource>();
    GearShiftSound.GetComponent<AudioSource>().clip = GearClip;
    GearShiftSound.GetComponent<AudioSource>().playOnAwake = true;
    GearShiftSound.GetComponent<AudioSource>().enabled = false;
    GearShiftSound.GetComponent<AudioSource>().spatialBlend = 1;
    GearShiftSound.GetComponent<AudioSource>().minDistance = 10;
    GearShiftSound.GetComponent<AudioSource>().outputAudioMixerGroup = Mixer;
    GearShiftSound.gameObject.AddComponent<AudioReverbZone>();
    GearShiftSound.GetComponent<AudioReverbZone>().reverbPreset = AudioReverbPreset.Forest;

    // Caps wheel spin rate, which also bounds Minn and therefore WheelRPM.
    for (int i = 0; i < Wheels.Length; i++)
      Wheels[i].GetComponent<Rigidbody>().maxAngularVelocity = MaxAngularVel;
  }

  /// <summary>
  /// Restores free rotation four seconds after Start freezes it.
  /// </summary>
  private IEnumerator kitle() {
    yield return new WaitForSeconds(4);
    transform.GetChild(0).GetComponent<Rigidbody>().freezeRotation = false;
  }

  /// <summary>
  /// Writes speed and gear to the two Text fields every half second, then restarts itself, so once
  /// started it repeats for the object's lifetime. For example, 10 m/s is shown as 36.
  /// </summary>
  IEnumerator HizYazirma() {
    yield return new WaitForSeconds(0.5f);
    hizKm = (int)(MainMesh.GetComponent<Rigidbody>().velocity.magnitude * 3.6f);
    te1.text = hizKm.ToString();
    te.text = currentGear.ToString();
    StartCoroutine(HizYazirma());
  }

  public bool manuelGear = false;
  public bool BackGear = false;
  public bool Reverse = false;

  /// <summary>
  /// After two seconds, ends the start-up smoke phase and moves Gass emission a single lerp step
  /// toward zero. Update starts a new copy each frame while temp is true, and the first copy to
  /// finish clears it.
  /// </summary>
  IEnumerator Duman_bitirme() {
    yield return new WaitForSeconds(2);
    temp = false;
    Gass.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().emissionRate, 0, 5 * Time.deltaTime);
  }

  /// <summary>
  /// Each frame this runs, in order: the fuel warning, the gauges, gear-mode selection, ignition
  /// toggling, and, while the engine runs, audio mixing, speed and WheelRPM, steering, RPM,
  /// shifting, drive or coast torque, braking and reverse, and brake-light and joint release.
  /// </summary>
  void Update() {
    if (benznggg == null) {
      // Re-finds the fuel warning object if it was destroyed or not yet found, since the branches
      // below call GetChild on it.
      benznggg = GameObject.FindGameObjectWithTag("benznggg").transform;
    }
    if (benzinbit) {

      // At 450 the game is paused via timeScale and the refill panel opens. Clearing benzinbit
      // stops this and the warning from repeating.
      if (this.Benzin >= 450) {
        Time.timeScale = 0;
        Camera.main.GetComponent<sahne_ayarlar>().benzin_doldur_panel.SetActive(true);
        benzinbit = false;
      }
      // From 410 the warning sound starts once and the warning image pulses between
      // near-transparent and near-opaque.
      if (this.Benzin >= 410) {
        if (ses) {
          benznggg.GetChild(0).GetComponent<AudioSource>().Play();
          ses = false;
        }
        Debug.Log("benzin sesi");
        // Ping-pong: the fade-in runs until alpha passes 0.95 and the fade-out runs until it drops
        // below 0.05, with each lerp moving a deltaTime fraction of the remaining distance.
        if (degeralpha < 0.05f) {
          tmmm = true;
        }
        if (tmmm) {

          degeralpha = Mathf.Lerp(degeralpha, 1, Time.deltaTime);
        }
        if (degeralpha > 0.95f) {
          tmmm = false;
        }
        if (!tmmm) {

          degeralpha = Mathf.Lerp(degeralpha, 0, Time.deltaTime);
        }
        benznggg.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, degeralpha);
      } else {
        benznggg.GetChild(0).GetComponent<AudioSource>().Stop();
      }
    } else {
      benznggg.GetChild(0).GetComponent<AudioSource>().Stop();
    }
    // Gauges are only updated once the tagged fuel gauge has been found. hiz still holds the
    // previous frame's square-rooted speed; for example, 25 m/s gives hiz 5 and a needle angle of
    // -5*243/20 = -60.75 degrees, and RPM 7000 gives -170.1 degrees.
    if (Benzin_gst != null) {
      Benzin_gst.GetComponent<RectTransform>().localEulerAngles = new Vector3(0, 0, Benzin);

      hiz_gst.localEulerAngles = new Vector3(0, 0, -hiz * 243 / 20);
      rpm_gst.localEulerAngles = new Vector3(0, 0, -RPM * 243 / 10000);
      kontroltip = PlayerPrefs.GetInt("kontrol");

    }
    // Game modes 2 and 8 always force the automatic gearbox. Otherwise "vites" 0 selects automatic
    // and 1 selects manual, and any other value leaves manuelGear unchanged.
    if (PlayerPrefs.GetInt("oyun_modu") != 2 && PlayerPrefs.GetInt("oyun_modu") != 8) {
      if (PlayerPrefs.GetInt("vites") == 0) {
        manuelGear = false;
      } else if (PlayerPrefs.GetInt("vites") == 1) {
        manuelGear = true;
      }
    } else {
      manuelGear = false;
    }

    // cal is a one-shot toggle request: it starts the engine if stopped and stops it if running,
    // and both branches clear it.
    if (cal) {
      if (!calistir) {
        StartSound.GetComponent<AudioSource>().Stop();
        StartSound.GetComponent<AudioSource>().Play();
        StartSound.GetComponent<AudioSource>().enabled = true;
        StartSound.GetComponent<AudioSource>().volume = 1;
        // Start-up sound pitch follows the last computed WheelRPM, using the same scale as the
        // idle pitch.
        StartSound.GetComponent<AudioSource>().pitch = 1 + Mathf.Abs(WheelRPM) / 15200;
        calistir = true;
        cal = false;

      } else if (calistir) {
        // Stopping silences the loops, re-arms the start-up smoke for the next start, re-locks the
        // wheels and switches the lights off.
        calistir = false;
        temp = true;
        idleSound.GetComponent<AudioSource>().enabled = false;
        HighSound.GetComponent<AudioSource>().enabled = false;
        Basla = false;

        StopSound.GetComponent<AudioSource>().Stop();
        StopSound.GetComponent<AudioSource>().Play();
        StopSound.GetComponent<AudioSource>().enabled = true;
        cal = false;

        for (int i = 0; i < Wheels.Length; i++) {
          JointDrive xDrive = new JointDrive();
          xDrive.mode = JointDriveMode.Position;
          xDrive.positionSpring = 1e+10f;
          xDrive.positionDamper = 0;
          xDrive.maximumForce = 2e+9f;
          Wheels[i].GetComponent<ConfigurableJoint>().angularXDrive = xDrive;
        }

        for (int i = 0; i < isiklar.Length; i++)
          isiklar[i].SetActive(false);
      }
    }

    // Everything from here to the end of Update only runs with the engine on, so the wheel lock
    // from Start or from stopping holds until ignition.
    if (calistir) {
      if (temp) {

        for (int i = 0; i < isiklar.Length; i++)
          isiklar[i].SetActive(true);
        Gass.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startSpeed, Random.Range(gass_speed_min, gass_speed_max) * 2.5f, 5 * Time.deltaTime);
        Gass.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().emissionRate, gass_emission, 5 * Time.deltaTime);
        Gass.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startLifetime, Random.Range(gass_startlifetime_min, gass_startlifetime_max), 5 * Time.deltaTime);
        Gass.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startSize, Random.Range(gass_startsize_min, gass_startsize_max), 5 * Time.deltaTime);

        StartCoroutine(Duman_bitirme());
        // Setting the spring to zero removes the parking lock so the wheels can turn.
        for (int i = 0; i < Wheels.Length; i++) {
          JointDrive xDrive = new JointDrive();
          xDrive.mode = JointDriveMode.Position;
          xDrive.positionSpring = 0;
          xDrive.positionDamper = 0;
          xDrive.maximumForce = 2e+9f;
          Wheels[i].GetComponent<ConfigurableJoint>().angularXDrive = xDrive;
        }
      }

      Basla = true;
      idleSound.GetComponent<AudioSource>().enabled = true;
      HighSound.GetComponent<AudioSource>().enabled = true;
      NormalSound.GetComponent<AudioSource>().enabled = true;
      LowSound.GetComponent<AudioSource>().enabled = true;
    }

    // The idle pitch update is skipped only when the expression is infinite, which happens while
    // currentGear is 0 during a shift and WheelRPM is divided by zero.
    if (1 + Mathf.Abs(WheelRPM) / 35200 != Mathf.Infinity) {
      idleSound.GetComponent<AudioSource>().pitch = 1 + Mathf.Abs(WheelRPM) / 15200;
    }

    // The layered mix is chosen by the idle pitch, which is 1+|WheelRPM|/15200. Pitch 1.28, 1.2
    // and 1.15 correspond to |WheelRPM| 4256, 3040 and 2280. For example, WheelRPM 4550 gives
    // pitch 1.299, which selects the high band, and sets the high layer's pitch to 1+4550/35200 =
    // 1.129.
    if (Basla) {
      // Idle volume is reset to 1 every frame, so each MoveTowards below moves only one step from
      // 1.
      idleSound.GetComponent<AudioSource>().volume = 1;
      if (idleSound.GetComponent<AudioSource>().pitch >= 1.28f) {
        // In this band the low and normal layers keep whatever volume they last had.
        idleSound.GetComponent<AudioSource>().volume = Mathf.MoveTowards(idleSound.GetComponent<AudioSource>().volume, 0.6f, sesDeger * Time.deltaTime * 0.005f);
        HighSound.GetComponent<AudioSource>().volume = Mathf.MoveTowards(HighSound.GetComponent<AudioSource>().volume, 0.8f, sesDeger * 1.5f * Time.deltaTime);
        if (1 + Mathf.Abs(WheelRPM) / 35200 != Mathf.Infinity) {
          HighSound.GetComponent<AudioSource>().pitch = 1 + Mathf.Abs(WheelRPM) / 35200;
        }
      } else if (idleSound.GetComponent<AudioSource>().pitch >= 1.2f) {
        idleSound.GetComponent<AudioSource>().volume = Mathf.MoveTowards(idleSound.GetComponent<AudioSource>().volume, 1, sesDeger * Time.deltaTime);
        NormalSound.GetComponent<AudioSource>().volume = Mathf.MoveTowards(NormalSound.GetComponent<AudioSource>().volume, 0.6f, sesDeger * 1.5f * Time.deltaTime);
        if (1 + Mathf.Abs(WheelRPM) / 35200 != Mathf.Infinity) {
          NormalSound.GetComponent<AudioSource>().pitch = 1 + Mathf.Abs(WheelRPM) / 35200;
        }
      } else if (idleSound.GetComponent<AudioSource>().pitch >= 1.15f) {
        idleSound.GetComponent<AudioSource>().volume = Mathf.MoveTowards(idleSound.GetComponent<AudioSource>().volume, 1, sesDeger * 8 * Time.deltaTime);
        LowSound.GetComponent<AudioSource>().volume = Mathf.MoveTowards(LowSound.GetComponent<AudioSource>().volume, 0.6f, sesDeger * 1.5f * Time.deltaTime);
        if (1 + Mathf.Abs(WheelRPM) / 35200 != Mathf.Infinity) {
          LowSound.GetComponent<AudioSource>().pitch = 1 + Mathf.Abs(WheelRPM) / 35200;
        }
        NormalSound.GetComponent<AudioSource>().volume = Mathf.MoveTowards(NormalSound.GetComponent<AudioSource>().volume, 0, sesDeger * 1.5f * Time.deltaTime);
        if (1 + Mathf.Abs(WheelRPM) / 35200 != Mathf.Infinity) {
          NormalSound.GetComponent<AudioSource>().pitch = 1 + Mathf.Abs(WheelRPM) / 35200;
        }
        HighSound.GetComponent<AudioSource>().volume = Mathf.MoveTowards(HighSound.GetComponent<AudioSource>().volume, 0, sesDeger * 1.5f * Time.deltaTime);
      } else {
        HighSound.GetComponent<AudioSource>().pitch = 1;
        idleSound.GetComponent<AudioSource>().volume = Mathf.MoveTowards(idleSound.GetComponent<AudioSource>().volume, 1, sesDeger * 10 * Time.deltaTime);
        HighSound.GetComponent<AudioSource>().volume = Mathf.MoveTowards(HighSound.GetComponent<AudioSource>().volume, 0, sesDeger * 10 * Time.deltaTime);
        NormalSound.GetComponent<AudioSource>().volume = Mathf.MoveTowards(NormalSound.GetComponent<AudioSource>().volume, 0, sesDeger * 10 * Time.deltaTime);
        LowSound.GetComponent<AudioSource>().volume = Mathf.MoveTowards(LowSound.GetComponent<AudioSource>().volume, 0, sesDeger * 10 * Time.deltaTime);
      }

      // hiz becomes the square root of body speed in m/s with a floor of 1, so the later divisions
      // by hiz and its root never divide by zero.
      hiz = MainMesh.GetComponent<Rigidbody>().velocity.magnitude;
      if (hiz < 1)
        hiz = 1;
      hiz = Mathf.Sqrt(hiz);

      // Starting from (100,100,100), whose magnitude is about 173.2, the loop keeps any wheel
      // whose angular speed is smaller. The result is the slowest wheel, or the start value if
      // every wheel spins faster than that.
      Minn = new Vector3(100, 100, 100);
      for (int i = 0; i < Wheels.Length; i++) {
        if (Mathf.Min(Minn.magnitude, Wheels[i].GetComponent<Rigidbody>().angularVelocity.magnitude) != Minn.magnitude) {
          Minn = Wheels[i].GetComponent<Rigidbody>().angularVelocity;
        }
      }

      ConfigurableJoint DireksiyonSol = WheelsSteering[0].GetComponent<ConfigurableJoint>();
      ConfigurableJoint DireksiyonSag = WheelsSteering[1].GetComponent<ConfigurableJoint>();

      // Converts the slowest wheel's rad/s to a gear-scaled RPM. For example, 5 rad/s in gear 2
      // gives 5*8000/2/3.14/0.7/2 ≈ 4550. Gear -1 makes it negative, and gear 0 makes it infinite,
      // or NaN when the wheel is still.
      WheelRPM = Minn.magnitude * 8000 / 2 / 3.14f / 0.7f / currentGear;

      // Without DxD both rear references point at the first steering joint, but they are only
      // written when DxD is true. DxD needs at least four WheelsSteering entries.
      ConfigurableJoint AltSol = WheelsSteering[0].GetComponent<ConfigurableJoint>();
      ConfigurableJoint AltSag = WheelsSteering[0].GetComponent<ConfigurableJoint>();

      if (DxD == true) {
        AltSol = WheelsSteering[2].GetComponent<ConfigurableJoint>();
        AltSag = WheelsSteering[3].GetComponent<ConfigurableJoint>();
      }

      // Key or button steering eases the target toward full lock at a rate that falls with the
      // fourth root of speed, because hiz is already a square root. For example, at 25 m/s the
      // rate is deltaTime/2/2.236 times DireksiyonSertligi. Releasing both inputs recentres the
      // wheels at a fixed rate of deltaTime*2 times DireksiyonSertligi.
      if (kontroltip == 0) {
        if (sol || Input.GetKey(KeyCode.A)) {
          DireksiyonSol.targetRotation = Quaternion.Slerp(DireksiyonSol.targetRotation, new Quaternion(1, 0, 0, 1), Time.deltaTime / 2 / Mathf.Sqrt(hiz) * DireksiyonSertligi);
          DireksiyonSag.targetRotation = Quaternion.Slerp(DireksiyonSag.targetRotation, new Quaternion(1, 0, 0, 1), Time.deltaTime / 2 / Mathf.Sqrt(hiz) * DireksiyonSertligi);

          if (DxD == true) {
            AltSol.targetRotation = Quaternion.Slerp(AltSol.targetRotation, new Quaternion(1, 0, 0, 1), Time.deltaTime / 2 / Mathf.Sqrt(hiz) * DireksiyonSertligi);
            AltSag.targetRotation = Quaternion.Slerp(AltSag.targetRotation, new Quaternion(1, 0, 0, 1), Time.deltaTime / 2 / Mathf.Sqrt(hiz) * DireksiyonSertligi);
          }
        } else if (sag || Input.GetKey(KeyCode.D)) {
          DireksiyonSol.targetRotation = Quaternion.Slerp(DireksiyonSol.targetRotation, new Quaternion(-1, 0, 0, 1), Time.deltaTime / 2 / Mathf.Sqrt(hiz) * DireksiyonSertligi);
          DireksiyonSag.targetRotation = Quaternion.Slerp(DireksiyonSag.targetRotation, new Quaternion(-1, 0, 0, 1), Time.deltaTime / 2 / Mathf.Sqrt(hiz) * DireksiyonSertligi);

          if (DxD == true) {
            AltSol.targetRotation = Quaternion.Slerp(AltSol.targetRotation, new Quaternion(-1, 0, 0, 1), Time.deltaTime / 2 / Mathf.Sqrt(hiz) * DireksiyonSertligi);
            AltSag.targetRotation = Quaternion.Slerp(AltSag.targetRotation, new Quaternion(-1, 0, 0, 1), Time.deltaTime / 2 / Mathf.Sqrt(hiz) * DireksiyonSertligi);
          }
        } else {
          DireksiyonSol.targetRotation = Quaternion.Slerp(DireksiyonSol.targetRotation, new Quaternion(0, 0, 0, 1), Time.deltaTime * 2 * DireksiyonSertligi);
          DireksiyonSag.targetRotation = Quaternion.Slerp(DireksiyonSag.targetRotation, new Quaternion(0, 0, 0, 1), Time.deltaTime * 2 * DireksiyonSertligi);

          if (DxD == true) {
            AltSol.targetRotation = Quaternion.Slerp(AltSol.targetRotation, new Quaternion(0, 0, 0, 1), Time.deltaTime * 2 * DireksiyonSertligi);
            AltSag.targetRotation = Quaternion.Slerp(AltSag.targetRotation, new Quaternion(0, 0, 0, 1), Time.deltaTime * 2 * DireksiyonSertligi);
          }
        }
      }
      if (kontroltip == 1) {
        // Steering follows the UI wheel's clamped value directly with no smoothing, and the wheel
        // is looked up by the "direk" tag every frame.
        Direk = GameObject.FindGameObjectWithTag("direk").transform;
        DireksiyonSol.targetRotation = new Quaternion(-Direk.GetComponent<SteeringWheel>().GetClampedValue() / 2, 0, 0, 1);
        DireksiyonSag.targetRotation = new Quaternion(-Direk.GetComponent<SteeringWheel>().GetClampedValue() / 2, 0, 0, 1);
        if (DxD == true) {
          AltSol.targetRotation = new Quaternion(-Direk.GetComponent<SteeringWheel>().GetClampedValue() / 2, 0, 0, 1);
          AltSag.targetRotation = new Quaternion(-Direk.GetComponent<SteeringWheel>().GetClampedValue() / 2, 0, 0, 1);
        }

      }
      if (kontroltip == 2) {
        // Tilt steering uses half the device's x acceleration as the joint target, also without
        // smoothing.
        DireksiyonSol.targetRotation = new Quaternion(-Input.acceleration.x / 2, 0, 0, 1);
        DireksiyonSag.targetRotation = new Quaternion(-Input.acceleration.x / 2, 0, 0, 1);
        if (DxD == true) {
          AltSol.targetRotation = new Quaternion(-Input.acceleration.x / 2, 0, 0, 1);
          AltSag.targetRotation = new Quaternion(-Input.acceleration.x / 2, 0, 0, 1);
        }
      }
      // Gas and brake both rev the engine toward 7000 quickly, and releasing both lets it fall
      // toward 1000 slowly. Fuel is only consumed outside game mode 6.
      if (gas || fren) {
        RPM = Mathf.Lerp(RPM, 7000, 15 * Time.deltaTime);
        if(PlayerPrefs.GetInt("oyun_modu") != 6) {
          Benzin += benzin_hizi * Time.deltaTime;
        }
      } else {
        RPM = Mathf.Lerp(RPM, 1000, 2 * Time.deltaTime);
      }

      // Overrides the inspector GearUpValue every frame: first gear shifts up at 10000 and the
      // others at 7000.
      if (currentGear == 1)
        GearUpValue = 10000;
      else
        GearUpValue = 7000;

      if (!manuelGear) {

        // Automatic upshift: with throttle and no brake, the gearbox drops to neutral and VitesAt
        // selects the next gear after 0.3 s. While in neutral WheelRPM is infinite, but once stays
        // false and blocks another trigger.
        if (WheelRPM > GearUpValue & once == true) {
          if (gas && !fren) {
            afterGear = currentGear;
            currentGear = 0;
            StartCoroutine(VitesAt(afterGear));
            once = false;
          }
        }

        // Automatic downshift below GearDownValue, skipped while reversing. Neutral is skipped in
        // first gear or while braking. In first gear this keeps firing, but VitesDusur leaves gear
        // and RPM unchanged when given 1.
        if (WheelRPM < GearDownValue & once == true && !Reverse) {
          afterGear = currentGear;
          if (currentGear != 1 && !fren)
            currentGear = 0;
          StartCoroutine(VitesDusur(afterGear));
          once = false;
        }
      } else {
        // In manual reverse, if wheel 0 spins in the drive direction, all wheels get strong
        // reverse torque. The sign test treats a positive product of angular x and right x as
        // spinning the way positive drive torque turns them.
        if (manuelGear && currentGear == -1) {
          if (Wheels[0].GetComponent<Rigidbody>().angularVelocity.x * Wheels[0].transform.right.x > 0) {
            for (int i = 0; i < Wheels.Length; i++)
              Wheels[i].GetComponent<Rigidbody>().AddTorque(-RPM * Wheels[i].transform.right * GeriHiz * 32 * Time.deltaTime);
          }
        }

        // In manual first gear a backward-rolling truck gets a small forward torque on all wheels.
        if (manuelGear && currentGear == 1) {
          if (Wheels[0].GetComponent<Rigidbody>().angularVelocity.x * Wheels[0].transform.right.x < 0) {
            for (int i = 0; i < Wheels.Length; i++)
              Wheels[i].GetComponent<Rigidbody>().AddTorque(RPM * Wheels[i].transform.right * 2 * Time.deltaTime);
          }
        }

        // Manual upshift is capped at 3, because VitesAt adds one to the gear passed in.
        if (vitesArtir == true && currentGear < 3) {

          afterGear = currentGear;
          currentGear = 0;
          StartCoroutine(VitesAt(afterGear));
          once = false;
          vitesArtir = false;

        }


        // Manual downshift keeps first gear during the delay; VitesDusur then moves it to 0, and
        // from 0 to -1.
        if (vitesDusur == true) {

          afterGear = currentGear;
          if (currentGear != 1)
            currentGear = 0;
          StartCoroutine(VitesDusur(afterGear));
          once = false;
          vitesDusur = false;

        }

      }

      // Set to -1 when wheel 0 rolls backward in automatic, so the upshift limit in the drive test
      // is compared against -WheelRPM.
      float torqueDirection = 1;
      // Throttle releases the wheel drives (no spring) so torque can spin the wheels freely.
      if (gas) {
        for (int i = 0; i < Wheels.Length; i++) {
          JointDrive xDrive = new JointDrive();
          xDrive.mode = JointDriveMode.Position;
          xDrive.positionSpring = 0;
          xDrive.positionDamper = 0;
          xDrive.maximumForce = 2e+9f;
          Wheels[i].GetComponent<ConfigurableJoint>().angularXDrive = xDrive;
        }

        // Smoke follows WheelRPM bands: below 3000 the plain puff plays, and between 3000 and
        // 10000 the heavier AraGass effect plays while the others fade. Negative WheelRPM, as in
        // reverse gear, matches neither band here.
        if (WheelRPM > 0 && WheelRPM < 3000) {
          if (deg) {

            Gass.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startSpeed, Random.Range(gass_speed_min, gass_speed_max), 5 * Time.deltaTime);
            Gass.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().emissionRate, gass_emission, 5 * Time.deltaTime);
            Gass.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startLifetime, Random.Range(gass_startlifetime_min, gass_startlifetime_max), 5 * Time.deltaTime);
            Gass.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startSize, Random.Range(gass_startsize_min, gass_startsize_max), 5 * Time.deltaTime);
          }

          if (!deg) {
            Gass2.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startSpeed, Random.Range(gass2_speed_min, gass2_speed_max), 5 * Time.deltaTime);
            Gass2.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().emissionRate, gass2_emission, 5 * Time.deltaTime);
            Gass2.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startLifetime, Random.Range(gass2_startlifetime_min, gass2_startlifetime_max), 5 * Time.deltaTime);
            Gass2.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startSize, Random.Range(gass2_startsize_min, gass2_startsize_max), 5 * Time.deltaTime);

            AraGass.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startSpeed, 0, 3 * Time.deltaTime);
            AraGass.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().emissionRate, 0, 3 * Time.deltaTime);
            AraGass.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startLifetime, 0, 3 * Time.deltaTime);
            AraGass.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startSize, 0, 3 * Time.deltaTime);
          }
        } else if (WheelRPM > 3000 && WheelRPM < 10000) {

          deg = false;

          Gass.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startSpeed, 0, 3 * Time.deltaTime);
          Gass.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().emissionRate, 0, 3 * Time.deltaTime);
          Gass.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startLifetime, 0, 3 * Time.deltaTime);
          Gass.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startSize, 0, 3 * Time.deltaTime);

          AraGass.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startSpeed, Random.Range(Aragass_speed_min, Aragass_speed_max), 3 * Time.deltaTime);
          AraGass.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().emissionRate, Aragass_emission, 3 * Time.deltaTime);
          AraGass.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startLifetime, Random.Range(Aragass_startlifetime_min, Aragass_startlifetime_max), 3 * Time.deltaTime);
          AraGass.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startSize, Random.Range(Aragass_startsize_min, Aragass_startsize_max), 3 * Time.deltaTime);

          Gass2.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startSpeed, 0, 1 * Time.deltaTime);
          Gass2.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().emissionRate, 0, 1 * Time.deltaTime);
          Gass2.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startLifetime, 0, 1 * Time.deltaTime);
          Gass2.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startSize, 0, 1 * Time.deltaTime);
        }

        if (Wheels[0].GetComponent<Rigidbody>().angularVelocity.x * Wheels[0].transform.right.x < 0 && !manuelGear)
          torqueDirection = -1;


        // In automatic, throttle while in reverse gear switches straight to first once wheel 0
        // turns in the drive direction.
        if (currentGear == -1 && !manuelGear)
          if (Wheels[0].GetComponent<Rigidbody>().angularVelocity.x * Wheels[0].transform.right.x > 0)
            currentGear = 1;

        // The first half of Wheels uses the right-side ratio and the rest use the left-side ratio,
        // so the array must be ordered that way.
        for (int i = 0; i < Wheels.Length / 2; i++) {

          // A large forward push counters backward rolling under throttle in automatic.
          if (Wheels[0].GetComponent<Rigidbody>().angularVelocity.x * Wheels[0].transform.right.x < 0 && !manuelGear) {
            Wheels[i].GetComponent<Rigidbody>().AddTorque(RPM * Wheels[i].transform.right * 256 * Time.deltaTime);
          }

          // Drive torque only applies below 20 m/s, under the upshift limit, in a forward gear,
          // and with a valid ratio. The gear ratio is read at currentGear+1, so gear 2 uses
          // DisliSayisi[3], and the array needs currentGear+2 entries. The ratios stay at 0 unless
          // Differential runs, and then this term adds no torque.
          if (MainMesh.GetComponent<Rigidbody>().velocity.magnitude < 20 && torqueDirection * WheelRPM < GearUpValue && currentGear != 0 && currentGear != -1 && !float.IsNaN(this.differentialRatioRight)) {
            Wheels[i].GetComponent<Rigidbody>().AddTorque(RPM * differentialRatioRight * Wheels[i].transform.right * Power * Time.deltaTime * (1 * DisliSayisi[currentGear + 1]));
          }

          // Manual reverse under throttle creeps backward only below 3 m/s.
          if (manuelGear && currentGear == -1) {
            if (MainMesh.GetComponent<Rigidbody>().velocity.magnitude < 3) {
              Wheels[i].GetComponent<Rigidbody>().AddTorque(-RPM * Wheels[i].transform.right * 8 * Time.deltaTime);
            }
          }
        }

        for (int i = Wheels.Length / 2; i < Wheels.Length; i++) {
          if (Wheels[0].GetComponent<Rigidbody>().angularVelocity.x * Wheels[0].transform.right.x < 0 && !manuelGear)
            Wheels[i].GetComponent<Rigidbody>().AddTorque(RPM * Wheels[i].transform.right * 256 * Time.deltaTime);

          if (MainMesh.GetComponent<Rigidbody>().velocity.magnitude < 20 && torqueDirection * WheelRPM < GearUpValue && currentGear != 0 && currentGear != -1 && !float.IsNaN(this.differentialRatioLeft))
            Wheels[i].GetComponent<Rigidbody>().AddTorque(RPM * differentialRatioLeft * Wheels[i].transform.right * Power * Time.deltaTime * (1 * DisliSayisi[currentGear + 1]));

          if (manuelGear && currentGear == -1) {
            if (MainMesh.GetComponent<Rigidbody>().velocity.magnitude < 3) {
              Wheels[i].GetComponent<Rigidbody>().AddTorque(-RPM * Wheels[i].transform.right * 8 * Time.deltaTime);
            }
          }
        }

      } else if (!manuelGear) {
        // Coasting in automatic fades all smoke and slows only the wheels whose IsGround reports
        // ground contact, by 10 rad/s per second, as engine braking.
        Gass.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startSpeed, 0, 3 * Time.deltaTime);
        Gass.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().emissionRate, 0, 3 * Time.deltaTime);
        Gass.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startLifetime, 0, 3 * Time.deltaTime);
        Gass.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startSize, 0, 3 * Time.deltaTime);

        AraGass.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startSpeed, 0, 3 * Time.deltaTime);
        AraGass.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().emissionRate, 0, 3 * Time.deltaTime);
        AraGass.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startLifetime, 0, 3 * Time.deltaTime);
        AraGass.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startSize, 0, 3 * Time.deltaTime);

        Gass2.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startSpeed, 0, 3 * Time.deltaTime);
        Gass2.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().emissionRate, 0, 3 * Time.deltaTime);
        Gass2.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startLifetime, 0, 3 * Time.deltaTime);
        Gass2.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startSize, 0, 3 * Time.deltaTime);

        for (int i = 0; i < Wheels.Length; i++) {
          if (Wheels[i].GetComponent<IsGround>().Ground) {
            Wheels[i].GetComponent<Rigidbody>().angularVelocity = Vector3.MoveTowards(Wheels[i].GetComponent<Rigidbody>().angularVelocity, Vector3.zero, 10 * Time.deltaTime);
          }
        }
      } else {
        // Coasting in manual slows every wheel, grounded or not, by the same rate.
        Gass.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startSpeed, 0, 3 * Time.deltaTime);
        Gass.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().emissionRate, 0, 3 * Time.deltaTime);
        Gass.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startLifetime, 0, 3 * Time.deltaTime);
        Gass.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startSize, 0, 3 * Time.deltaTime);

        AraGass.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startSpeed, 0, 3 * Time.deltaTime);
        AraGass.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().emissionRate, 0, 3 * Time.deltaTime);
        AraGass.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startLifetime, 0, 3 * Time.deltaTime);
        AraGass.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startSize, 0, 3 * Time.deltaTime);

        Gass2.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startSpeed, 0, 3 * Time.deltaTime);
        Gass2.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().emissionRate, 0, 3 * Time.deltaTime);
        Gass2.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startLifetime, 0, 3 * Time.deltaTime);
        Gass2.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startSize, 0, 3 * Time.deltaTime);

        for (int i = 0; i < Wheels.Length; i++) {
          Wheels[i].GetComponent<Rigidbody>().angularVelocity = Vector3.MoveTowards(Wheels[i].GetComponent<Rigidbody>().angularVelocity, Vector3.zero, 10 * Time.deltaTime);
        }
      }

      // Braking is applied wheel by wheel while fren is set or S is held.
      if (fren || Input.GetKey(KeyCode.S))
        for (int i = 0; i < Wheels.Length; i++) {
          // A wheel spinning in the drive direction gets torque against it, scaled by RPM and
          // FrenSertligi, and the brake flares are brightened.
          if (Wheels[i].GetComponent<Rigidbody>().angularVelocity.x * Wheels[i].transform.right.x * 10000000 > 0) {
            Wheels[i].GetComponent<Rigidbody>().AddTorque(-RPM * Wheels[i].transform.right * FrenSertligi * Time.deltaTime);
            for (int a = 0; a < freenn.Length; a++) {
              freenn[a].GetComponent<LensFlare>().brightness = 0.45f;
            }
          } else if (!manuelGear && Wheels[i].GetComponent<Rigidbody>().angularVelocity.magnitude < 3 && MainMesh.GetComponent<Rigidbody>().velocity.magnitude < 0.8f && !Reverse) {
            StartCoroutine(VitesDusur(-1));
            Reverse = true;
          }
          // Holding the brake in reverse drives backward below 3 m/s with the reverse lights on.
          // RPM starts at -1000 and rises toward 7000 while the brake is held, so the sign of this
          // torque flips once RPM passes zero.
          if (BackGear) {
            if (MainMesh.GetComponent<Rigidbody>().velocity.magnitude < 3) {
              for (int a = 0; a < reversee.Length; a++) {
                reversee[a].SetActive(true);
              }
              Wheels[i].GetComponent<Rigidbody>().AddTorque(-RPM * Wheels[i].transform.right * GeriHiz * Time.deltaTime);

              // Reverse smoke uses |WheelRPM| and a wider upper band of 12000.
              if (Mathf.Abs(WheelRPM) > 0 && Mathf.Abs(WheelRPM) < 3000) {

                if (deg) {

                  Gass.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startSpeed, Random.Range(gass_speed_min, gass_speed_max), 5 * Time.deltaTime);
                  Gass.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().emissionRate, gass_emission, 5 * Time.deltaTime);
                  Gass.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startLifetime, Random.Range(gass_startlifetime_min, gass_startlifetime_max), 5 * Time.deltaTime);
                  Gass.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startSize, Random.Range(gass_startsize_min, gass_startsize_max), 5 * Time.deltaTime);
                }

                if (!deg) {
                  Gass2.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startSpeed, Random.Range(gass2_speed_min, gass2_speed_max), 5 * Time.deltaTime);
                  Gass2.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().emissionRate, gass2_emission, 5 * Time.deltaTime);
                  Gass2.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startLifetime, Random.Range(gass2_startlifetime_min, gass2_startlifetime_max), 5 * Time.deltaTime);
                  Gass2.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startSize, Random.Range(gass2_startsize_min, gass2_startsize_max), 5 * Time.deltaTime);

                  AraGass.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startSpeed, 0, 3 * Time.deltaTime);
                  AraGass.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().emissionRate, 0, 3 * Time.deltaTime);
                  AraGass.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startLifetime, 0, 3 * Time.deltaTime);
                  AraGass.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startSize, 0, 3 * Time.deltaTime);
                }
              } else if (Mathf.Abs(WheelRPM) > 3000 && Mathf.Abs(WheelRPM) < 12000) {

                deg = false;

                Gass.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startSpeed, 0, 3 * Time.deltaTime);
                Gass.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().emissionRate, 0, 3 * Time.deltaTime);
                Gass.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startLifetime, 0, 3 * Time.deltaTime);
                Gass.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(Gass.GetComponent<ParticleSystem>().startSize, 0, 3 * Time.deltaTime);

                AraGass.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startSpeed, Random.Range(Aragass_speed_min, Aragass_speed_max), 3 * Time.deltaTime);
                AraGass.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().emissionRate, Aragass_emission, 3 * Time.deltaTime);
                AraGass.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startLifetime, Random.Range(Aragass_startlifetime_min, Aragass_startlifetime_max), 3 * Time.deltaTime);
                AraGass.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(AraGass.GetComponent<ParticleSystem>().startSize, Random.Range(Aragass_startsize_min, Aragass_startsize_max), 3 * Time.deltaTime);

                Gass2.GetComponent<ParticleSystem>().startSpeed = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startSpeed, 0, 1 * Time.deltaTime);
                Gass2.GetComponent<ParticleSystem>().emissionRate = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().emissionRate, 0, 1 * Time.deltaTime);
                Gass2.GetComponent<ParticleSystem>().startLifetime = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startLifetime, 0, 1 * Time.deltaTime);
                Gass2.GetComponent<ParticleSystem>().startSize = Mathf.Lerp(Gass2.GetComponent<ParticleSystem>().startSize, 0, 1 * Time.deltaTime);
              }

            }
          }

          // In manual, braking also pushes a backward-rolling truck forward.
          if (manuelGear) {
            if (Wheels[0].GetComponent<Rigidbody>().angularVelocity.x * Wheels[0].transform.right.x < 0) {
              Wheels[i].GetComponent<Rigidbody>().AddTorque(RPM * Wheels[i].transform.right * 256 * Time.deltaTime);

              // Below 1 m/s the wheel is clamped by a stiff, damped position drive to hold the
              // truck still. The next block applies the same hold when rolling forward, so manual
              // braking at a crawl holds in both directions.
              if (MainMesh.GetComponent<Rigidbody>().velocity.magnitude < 1) {
                JointDrive xDrive = new JointDrive();
                xDrive.mode = JointDriveMode.Position;
                xDrive.positionSpring = 2e+9f;
                xDrive.positionDamper = 1e+9f;
                xDrive.maximumForce = 2e+9f;
                Wheels[i].GetComponent<ConfigurableJoint>().angularXDrive = xDrive;
              }
            }
          }

          if (manuelGear) {
            if (Wheels[0].GetComponent<Rigidbody>().angularVelocity.x * Wheels[0].transform.right.x >= 0) {
              if (MainMesh.GetComponent<Rigidbody>().velocity.magnitude < 1) {
                JointDrive xDrive = new JointDrive();
                xDrive.mode = JointDriveMode.Position;
                xDrive.positionSpring = 2e+9f;
                xDrive.positionDamper = 1e+9f;
                xDrive.maximumForce = 2e+9f;
                Wheels[i].GetComponent<ConfigurableJoint>().angularXDrive = xDrive;
              }
            }
          }
        }
      // With no brake input, the reverse and brake lights return to their idle state and the wheel
      // drives are switched off completely. Because this runs last, it overrides the throttle
      // release above for this frame.
      if (!fren && !Input.GetKey(KeyCode.S)) {
        for (int a = 0; a < reversee.Length; a++) {
          reversee[a].SetActive(false);
        }
        for (int a = 0; a < freenn.Length; a++) {
          freenn[a].GetComponent<LensFlare>().brightness = 0.3f;
        }
        for (int i = 0; i < Wheels.Length; i++) {
          JointDrive xDrive = new JointDrive();
          xDrive.mode = JointDriveMode.Position;
          xDrive.positionSpring = 0;
          xDrive.positionDamper = 0;
          xDrive.maximumForce = 0;
          Wheels[i].GetComponent<ConfigurableJoint>().angularXDrive = xDrive;
        }
      }
    }
  }

  /// <summary>
  /// Upshift: clears reverse state at once, then after 0.3 s selects after+1 with RPM reset to 0.
  /// For example, shifting from gear 2 gives gear 0 for 0.3 s and then gear 3. Passing 5 keeps gear
  /// 5. Re-arms once at the end.
  /// </summary>
  IEnumerator VitesAt(float after) // Vites Artma
  {
    BackGear = false;
    Reverse = false;
    yield return new WaitForSeconds(0.3f);
    if (after != 5) {
      currentGear = (int)after + 1;
      RPM = 0;
    } else {
      currentGear = 5;
    }
    once = true;
  }

  /// <summary>
  /// Downshift: after 0.1 s, from gear 2 or higher (or any gear in manual) it selects after-1 and
  /// sets RPM to 14000. Passing -1 instead selects reverse and, 0.3 s later, sets RPM to -1000 and
  /// BackGear. Re-arms once at the end.
  /// </summary>
  IEnumerator VitesDusur(float after) // Vites Düşürme
  {
    yield return new WaitForSeconds(0.1f);
    if (after >= 2 || manuelGear) {
      currentGear = (int)after - 1;
      RPM = 14000;
    }
    // In manual, passing -1 first sets gear -2 in the branch above, and this branch then corrects
    // it to -1.
    if (after == -1) {
      currentGear = -1;
      yield return new WaitForSeconds(0.3f);
      RPM = -1000;
      BackGear = true;
    }
    once = true;
  }

  /// <summary>
  /// Torque multipliers for each side, written by Differential in FixedUpdate and read by the drive
  /// loops in Update. They stay 0 unless differantial is on.
  /// </summary>
  private float differentialRatioRight, differentialRatioLeft;
  private float RightWheel = 0, LeftWheel = 0, differentialDifference = 0;
  public Text te;
  public Text te1;
  /// <summary>
  /// Gear ratio table indexed by currentGear+1, so index 0 corresponds to reverse.
  /// </summary>
  public float[] DisliSayisi;
  /// <summary>
  /// GearUpValue set in the inspector is overwritten every running frame; GearDownValue is the
  /// automatic downshift threshold.
  /// </summary>
  public float Power, GearUpValue, GearDownValue;
  private float hiz;
  public bool DxD = false;
  /// <summary>
  /// Enables Differential in FixedUpdate, which is the only place the drive ratios are set.
  /// </summary>
  public bool differantial = false;
  public float FrenSertligi, GeriHiz, DireksiyonSertligi;

  public GameObject Gass, AraGass, Gass2;
  /// <summary>
  /// True while the engine is running, toggled through cal.
  /// </summary>
  public bool calistir;
  public GameObject[] freenn;
  public GameObject[] reversee;
  public GameObject[] isiklar;
  public Transform direksiyon;
  /// <summary>
  /// Input flags set from outside: throttle, brake, right, left and the ignition toggle request.
  /// </summary>
  public bool gas, fren, sag, sol, cal;

  public float MaxAngularVel;
  public float deger1;
  public float deger2;
  /// <summary>
  /// Fuel added per second of gas or brake, halved in Start when "Benzin_mik" is 1.
  /// </summary>
  public float benzin_hizi;

  /// <summary>
  /// Current gear: -1 is reverse and 0 is neutral during shifts; automatic can reach 5 and manual
  /// stops at 3.
  /// </summary>
  public int currentGear = 0;

  /// <summary>
  /// Gear-scaled engine RPM derived from the slowest wheel; negative in reverse and infinite while
  /// in neutral.
  /// </summary>
  public float WheelRPM = 0;

  /// <summary>
  /// Wheels must be split into a right half followed by a left half. WheelsSteering holds the front
  /// joints at 0 and 1 and, for DxD, the rear joints at 2 and 3.
  /// </summary>
  public Transform[] Wheels, WheelsSteering;
  public Transform MainMesh;
  float afterGear;

  /// <summary>
  /// Computes gear-scaled RPM for wheel 0 as the right side and for wheel 4 (DxD) or wheel 2 as the
  /// left side. The difference is clamped to ±50, and Lerp clamps each ratio to [0,1]. For example,
  /// right 100 and left 80 give a difference of 20: right (180+5+20)/180 clamps to 1, and left
  /// (180+5-20)/180 ≈ 0.917. Differences within ±5 give both sides 1. Skipped in neutral to avoid
  /// dividing by zero.
  /// </summary>
  public void Differential() {
    if (currentGear != 0) {
      RightWheel = Wheels[0].GetComponent<Rigidbody>().angularVelocity.magnitude * 8000 / 2 / 3.14f / 0.7f / currentGear;
      if (DxD == true)
        LeftWheel = Wheels[4].GetComponent<Rigidbody>().angularVelocity.magnitude * 8000 / 2 / 3.14f / 0.7f / currentGear;
      else
        LeftWheel = Wheels[2].GetComponent<Rigidbody>().angularVelocity.magnitude * 8000 / 2 / 3.14f / 0.7f / currentGear;
      differentialDifference = Mathf.Clamp(Mathf.Abs(RightWheel) - Mathf.Abs(LeftWheel), -50, 50);
      differentialRatioRight = Mathf.Lerp(0, 1, (Mathf.Abs(RightWheel) + Mathf.Abs(LeftWheel) + 5 + differentialDifference) / (Mathf.Abs(RightWheel) + Mathf.Abs(LeftWheel)));
      differentialRatioLeft = Mathf.Lerp(0, 1, (Mathf.Abs(RightWheel) + Mathf.Abs(LeftWheel) + 5 - differentialDifference) / (Mathf.Abs(RightWheel) + Mathf.Abs(LeftWheel)));
    }
  }

  /// <summary>
  /// Runs the ratio update at the physics rate only when differantial is set.
  /// </summary>
  void FixedUpdate() {
    if (differantial == true)
      Differential();
  }
}
