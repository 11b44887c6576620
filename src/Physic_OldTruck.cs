/*
 * Drives a jointed vehicle rig from player input: the Horizontal axis turns Y_Dön, the Vertical
 * axis tilts X_Dön, UzatmaScrool slides Z_ileri, and KepceScrool swings the four joints z_1, x_2,
 * z_3 and x_4 together. Each motion has a speed that builds while its control is held at an end
 * and fades while the control is neutral, so parts keep coasting after release. Limits are applied
 * as clamps: X between 8 and 51 degrees, Z_ileri local Z between 3 and 5.1, joints between 9 and
 * 44 degrees. Scroll puts both scrollbars back to 0.5, the neutral value that runs the coasting
 * branches.
 */
using UnityEngine;
using UnityEngine.UI;
public class Physic_OldTruck : MonoBehaviour
{
    /// <summary>
    /// Each field pair below keeps one speed per direction. Both speeds of a pair are applied every
    /// frame, so after a reversal the old speed coasts down while the new one builds, and the part
    /// moves by their difference.
    /// </summary>
    public Transform Y_Dön, X_Dön, Z_ileri;
    public Transform  z_1, x_2, z_3, x_4;
    public Scrollbar UzatmaScrool,KepceScrool;
    float Y_Hiz, Y_2Hiz;
    float  X_Hiz, X_Hiz2;
    float Z_Hiz, Z_1Hiz;
    float KepceHiz, KepceHiz1;
    bool deger1, deger2;
    void Update()
    {
        // The axis must read exactly 1. Any value between 0 and 1 counts as released, and the
        // speed coasts down.
        if (UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal") == 1)
        {
            Y_Hiz = Y_Hiz + 0.1f * Time.deltaTime;
            // The speed grows by 0.1 per second and is capped here. Once it passes 0.44 it is set
            // to 0.54, which is the highest value it takes, reached after about 4.4 seconds of
            // holding.
            if (Y_Hiz > 0.44f)
            {
                Y_Hiz = 0.54f;
            }
            // The speed is added in degrees each frame and is not multiplied by deltaTime, so the
            // turn per second depends on frame rate.
            Y_Dön.transform.eulerAngles = new Vector3(Y_Dön.transform.eulerAngles.x, Y_Dön.transform.eulerAngles.y + Y_Hiz, Y_Dön.transform.eulerAngles.z);
        }
        else
        {
            // After release the speed decays at 0.1 per second while turning continues. From 0.54
            // it takes about 5.4 seconds to reach 0.
            Y_Hiz = Y_Hiz - 0.1f * Time.deltaTime;
            if (Y_Hiz < 0)
            {
                Y_Hiz = 0;
            }
                    Y_Dön.transform.eulerAngles = new Vector3(Y_Dön.transform.eulerAngles.x, Y_Dön.transform.eulerAngles.y + Y_Hiz , Y_Dön.transform.eulerAngles.z);
        }
        if (UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal") == -1)
        {
            Y_2Hiz = Y_2Hiz + 0.1f * Time.deltaTime;
            if (Y_2Hiz > 0.44f)
            {
                Y_2Hiz = 0.54f;
            }
                    Y_Dön.transform.eulerAngles = new Vector3(Y_Dön.transform.eulerAngles.x, Y_Dön.transform.eulerAngles.y - Y_2Hiz, Y_Dön.transform.eulerAngles.z);
        }
        else
        {
            Y_2Hiz = Y_2Hiz - 0.1f * Time.deltaTime;
            if (Y_2Hiz < 0)
            {
                Y_2Hiz = 0;
            }
                    Y_Dön.transform.eulerAngles = new Vector3(Y_Dön.transform.eulerAngles.x, Y_Dön.transform.eulerAngles.y - Y_2Hiz, Y_Dön.transform.eulerAngles.z);
        }
        if (UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Vertical") == 1)

        {
            // The lower tilt limit is 8 degrees. Hitting it sets the speed to 0.1 before this
            // frame's ramp and step.
            if (X_Dön.transform.eulerAngles.x < 8)
            {
                X_Dön.transform.eulerAngles = new Vector3(8, X_Dön.transform.eulerAngles.y, X_Dön.transform.eulerAngles.z);
                X_Hiz = 0.1f;
            }
            X_Hiz = X_Hiz + 0.1f * Time.deltaTime;
            if (X_Hiz > 0.44f)
            {
                X_Hiz = 0.54f;
            }
            X_Dön.transform.eulerAngles = new Vector3(X_Dön.transform.eulerAngles.x - X_Hiz, X_Dön.transform.eulerAngles.y, X_Dön.transform.eulerAngles.z);
        }

        // When the axis is neutral, both tilt speeds coast down. X_Hiz keeps lowering X and X_Hiz2
        // keeps raising it, until a speed drops to 0 or a limit at 8 or 51 zeroes it. Axis values
        // other than -1, 0 and 1 run none of the three blocks, so the tilt speeds stay as they
        // are.
        if (UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Vertical") == 0)
        {
            if (X_Dön.transform.eulerAngles.x > 51)
            {
                X_Dön.transform.eulerAngles = new Vector3(51, X_Dön.transform.eulerAngles.y, X_Dön.transform.eulerAngles.z);
                X_Hiz2 = 0;
            }

            if (X_Dön.transform.eulerAngles.x < 8)
            {
                X_Dön.transform.eulerAngles = new Vector3(8, X_Dön.transform.eulerAngles.y, X_Dön.transform.eulerAngles.z);
                X_Hiz = 0;
            }

            if (X_Hiz > 0)
            {

                // The decrement happens before the step, so the last step can use a slightly
                // negative speed. The X_Hiz > 0 check then stops any further coasting.
                X_Hiz = X_Hiz - 0.1f * Time.deltaTime;
                X_Dön.transform.eulerAngles = new Vector3(X_Dön.transform.eulerAngles.x - X_Hiz, X_Dön.transform.eulerAngles.y, X_Dön.transform.eulerAngles.z);
            }

            if (X_Hiz2 > 0)
            {
                X_Hiz2 = X_Hiz2 - 0.1f * Time.deltaTime;
                X_Dön.transform.eulerAngles = new Vector3(X_Dön.transform.eulerAngles.x + X_Hiz2, X_Dön.transform.eulerAngles.y, X_Dön.transform.eulerAngles.z);
            }

        }

        // This branch is the mirror of the Vertical == 1 branch: X_Hiz2 raises X toward the 51
        // degree limit, using the same ramp and cap.
        if (UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Vertical") == -1)
        {
            if (X_Dön.transform.eulerAngles.x > 51)
            {
                X_Dön.transform.eulerAngles = new Vector3(51, X_Dön.transform.eulerAngles.y, X_Dön.transform.eulerAngles.z);
            }
            X_Hiz2 = X_Hiz2 + 0.1f * Time.deltaTime;
            if (X_Hiz2 > 0.44f)
            {
                X_Hiz2 = 0.54f;
            }
            X_Dön.transform.eulerAngles = new Vector3(X_Dön.transform.eulerAngles.x + X_Hiz2, X_Dön.transform.eulerAngles.y, X_Dön.transform.eulerAngles.z);
        }

        // uzuyor
        if (UzatmaScrool.GetComponent<Scrollbar>().value == 1)
        {
            // This speed is multiplied by deltaTime when applied, so it is in units per second. At
            // the 0.54 cap, a full slide from 3 to 5.1 takes about 3.9 seconds.
            Z_Hiz = Z_Hiz + 0.5f * Time.deltaTime;
            if (Z_Hiz > 0.44f)
            {
                Z_Hiz = 0.54f;
            }
            // Z_ileri is clamped to 5.1 before the step, so it can end one step past the limit
            // until the next frame.
            if(Z_ileri.transform.localPosition.z > 5.1f)
            {
                Z_ileri.transform.localPosition = new Vector3(Z_ileri.transform.localPosition.x, Z_ileri.transform.localPosition.y, 5.1f);
            }
            Z_ileri.transform.localPosition = new Vector3(Z_ileri.transform.localPosition.x, Z_ileri.transform.localPosition.y, Z_ileri.transform.localPosition.z + Z_Hiz * Time.deltaTime);
        }


        // The scrollbar value is compared exactly, so only 1, 0.5 and 0 act. Any value in between
        // leaves the slide speeds unchanged.
        if (UzatmaScrool.GetComponent<Scrollbar>().value == 0.5f)
        {
            if (Z_ileri.transform.localPosition.z > 5.1f)
            {
                // Reaching the outer limit cancels the extending speed, and reaching the inner
                // limit cancels the retracting speed, so coasting ends at the stop.
                Z_Hiz = 0;
                Z_ileri.transform.localPosition = new Vector3(Z_ileri.transform.localPosition.x, Z_ileri.transform.localPosition.y, 5.1f);
            }
            if (Z_ileri.transform.localPosition.z < 3)
            {

                Z_1Hiz = 0;
                Z_ileri.transform.localPosition = new Vector3(Z_ileri.transform.localPosition.x, Z_ileri.transform.localPosition.y, 3);
            }
            if (Z_Hiz > 0)
            {
                // Coasting decays at 0.7 per second. From 0.54 it stops after about 0.77 seconds
                // and travels about 0.21 units (0.54² / (2 × 0.7)).
                Z_Hiz = Z_Hiz - 0.7f * Time.deltaTime;               
                Z_ileri.transform.localPosition = new Vector3(Z_ileri.transform.localPosition.x, Z_ileri.transform.localPosition.y, Z_ileri.transform.localPosition.z + Z_Hiz * Time.deltaTime);
            }
            if (Z_1Hiz > 0)
            {
                Z_1Hiz = Z_1Hiz - 0.7f * Time.deltaTime;
                Z_ileri.transform.localPosition = new Vector3(Z_ileri.transform.localPosition.x, Z_ileri.transform.localPosition.y, Z_ileri.transform.localPosition.z - Z_1Hiz * Time.deltaTime);
            }
        }

        //daralıyor
        if (UzatmaScrool.GetComponent<Scrollbar>().value == 0 )
        {
            // This is the mirror of extending: it ramps Z_1Hiz and moves Z_ileri toward the inner
            // limit at 3.
            Z_1Hiz = Z_1Hiz + 0.5f * Time.deltaTime;
            if (Z_1Hiz > 0.44f)
            {
                Z_1Hiz = 0.54f;
            }
            if (Z_ileri.transform.localPosition.z < 3)
            {
                Z_ileri.transform.localPosition = new Vector3(Z_ileri.transform.localPosition.x, Z_ileri.transform.localPosition.y, 3);
            }
            Z_ileri.transform.localPosition = new Vector3(Z_ileri.transform.localPosition.x, Z_ileri.transform.localPosition.y, Z_ileri.transform.localPosition.z - Z_1Hiz * Time.deltaTime);
        }

        //kepceyi kaldırıyor

        if (KepceScrool.GetComponent<Scrollbar>().value == 1)
        {
            // The joint speed ramps at 9 degrees per second each second, up to 30, which it
            // reaches after about 3.3 seconds. One speed drives all four joints, so they turn in
            // step.
            KepceHiz = KepceHiz + 9 * Time.deltaTime;
            if(KepceHiz > 30)

            {
                KepceHiz = 30;
            }

            // x_2 and x_4 turn on local X and z_1 and z_3 on local Z. Each one is clamped at 44
            // before its step.
            if (x_2.transform.localEulerAngles.x > 44)
            {
                x_2.transform.localEulerAngles = new Vector3(44, x_2.transform.localEulerAngles.y, x_2.transform.localEulerAngles.z);
            }
            x_2.transform.localEulerAngles = new Vector3(x_2.transform.localEulerAngles.x + KepceHiz * Time.deltaTime, x_2.transform.localEulerAngles.y, x_2.transform.localEulerAngles.z);
            if (z_1.transform.localEulerAngles.z > 44)
            {
                z_1.transform.localEulerAngles = new Vector3(z_1.transform.localEulerAngles.x, z_1.transform.localEulerAngles.y, 44);
            }
            z_1.transform.localEulerAngles = new Vector3(z_1.transform.localEulerAngles.x, z_1.transform.localEulerAngles.y, z_1.transform.localEulerAngles.z + KepceHiz * Time.deltaTime);

            if (z_3.transform.localEulerAngles.z > 44)
            {
                z_3.transform.localEulerAngles = new Vector3(z_3.transform.localEulerAngles.x, z_3.transform.localEulerAngles.y, 44);
            }
            z_3.transform.localEulerAngles = new Vector3(z_3.transform.localEulerAngles.x, z_3.transform.localEulerAngles.y, z_3.transform.localEulerAngles.z + KepceHiz * Time.deltaTime);

            if (x_4.transform.localEulerAngles.x > 44)
            {
                x_4.transform.localEulerAngles = new Vector3(44, x_4.transform.localEulerAngles.y, x_4.transform.localEulerAngles.z);
            }
            x_4.transform.localEulerAngles = new Vector3(x_4.transform.localEulerAngles.x + KepceHiz * Time.deltaTime, x_4.transform.localEulerAngles.y, x_4.transform.localEulerAngles.z);
        }

        // At neutral, whichever joint speed is above 0 decays at 10 per second each second. From
        // 30 the joints coast for 3 seconds and about 45 more degrees (30² / (2 × 10)).
        if (KepceScrool.GetComponent<Scrollbar>().value == 0.5f)
        {
            if (KepceHiz > 0)
            {

                // If any joint is past 44 while the joints coast up, the speed is zeroed. The
                // decrement that follows then makes it -10 × deltaTime, so one small reverse step
                // is applied before the KepceHiz > 0 check ends coasting.
                if (x_2.transform.localEulerAngles.x > 44)
                {
                    KepceHiz = 0;                    
                    x_2.transform.localEulerAngles = new Vector3(44, x_2.transform.localEulerAngles.y, x_2.transform.localEulerAngles.z);
                }
                if (z_1.transform.localEulerAngles.z > 44)
                {
                    KepceHiz = 0;
                    z_1.transform.localEulerAngles = new Vector3(z_1.transform.localEulerAngles.x, z_1.transform.localEulerAngles.y, 44);
                }

                if (z_3.transform.localEulerAngles.z > 44)
                {
                    KepceHiz = 0;
                    z_3.transform.localEulerAngles = new Vector3(z_3.transform.localEulerAngles.x, z_3.transform.localEulerAngles.y, 44);
                }
                if (x_4.transform.localEulerAngles.x > 44)
                {
                    KepceHiz = 0;
                    x_4.transform.localEulerAngles = new Vector3(44, x_4.transform.localEulerAngles.y, x_4.transform.localEulerAngles.z);
                }


                KepceHiz = KepceHiz - 10 *Time.deltaTime;
                x_2.transform.localEulerAngles = new Vector3(x_2.transform.localEulerAngles.x + KepceHiz * Time.deltaTime, x_2.transform.localEulerAngles.y, x_2.transform.localEulerAngles.z);
                z_1.transform.localEulerAngles = new Vector3(z_1.transform.localEulerAngles.x, z_1.transform.localEulerAngles.y, z_1.transform.localEulerAngles.z + KepceHiz * Time.deltaTime);
                z_3.transform.localEulerAngles = new Vector3(z_3.transform.localEulerAngles.x, z_3.transform.localEulerAngles.y, z_3.transform.localEulerAngles.z + KepceHiz * Time.deltaTime);
                x_4.transform.localEulerAngles = new Vector3(x_4.transform.localEulerAngles.x + KepceHiz * Time.deltaTime, x_4.transform.localEulerAngles.y, x_4.transform.localEulerAngles.z);
            }

            if (KepceHiz1 > 0)
            {
 
                // This is the mirror for lowering, with the floor at 9 degrees: KepceHiz1 coasts
                // down and each step is subtracted.
                if (x_2.transform.localEulerAngles.x < 9)
                {
                    KepceHiz1 = 0;
                    x_2.transform.localEulerAngles = new Vector3(9, x_2.transform.localEulerAngles.y, x_2.transform.localEulerAngles.z);
                }
                if (z_1.transform.localEulerAngles.z < 9)
                {
                    KepceHiz1 = 0;
                    z_1.transform.localEulerAngles = new Vector3(z_1.transform.localEulerAngles.x, z_1.transform.localEulerAngles.y, 9);
                }

                if (z_3.transform.localEulerAngles.z < 9)
                {
                    KepceHiz1 = 0;
                    z_3.transform.localEulerAngles = new Vector3(z_3.transform.localEulerAngles.x, z_3.transform.localEulerAngles.y, 9);
                }
                if (x_4.transform.localEulerAngles.x < 9)
                {
                    KepceHiz1 = 0;
                    x_4.transform.localEulerAngles = new Vector3(9, x_4.transform.localEulerAngles.y, x_4.transform.localEulerAngles.z);
                }


                KepceHiz1 = KepceHiz1 - 10 * Time.deltaTime;
                x_2.transform.localEulerAngles = new Vector3(x_2.transform.localEulerAngles.x - KepceHiz1 * Time.deltaTime, x_2.transform.localEulerAngles.y, x_2.transform.localEulerAngles.z);
                z_1.transform.localEulerAngles = new Vector3(z_1.transform.localEulerAngles.x, z_1.transform.localEulerAngles.y, z_1.transform.localEulerAngles.z - KepceHiz1 * Time.deltaTime);
                z_3.transform.localEulerAngles = new Vector3(z_3.transform.localEulerAngles.x, z_3.transform.localEulerAngles.y, z_3.transform.localEulerAngles.z - KepceHiz1 * Time.deltaTime);
                x_4.transform.localEulerAngles = new Vector3(x_4.transform.localEulerAngles.x - KepceHiz1 * Time.deltaTime, x_4.transform.localEulerAngles.y, x_4.transform.localEulerAngles.z);
            }
        }


        //kepceyi indiriyor


        if (KepceScrool.GetComponent<Scrollbar>().value == 0)
        {
            // Lowering ramps KepceHiz1 to 30 in the same way and moves each joint toward 9.
            KepceHiz1 = KepceHiz1 + 9 * Time.deltaTime;
            if (KepceHiz1 > 30)
            {
                KepceHiz1 = 30;
            }

            if (x_2.transform.localEulerAngles.x < 9)
            {
                x_2.transform.localEulerAngles = new Vector3(9, x_2.transform.localEulerAngles.y, x_2.transform.localEulerAngles.z);
            }
            x_2.transform.localEulerAngles = new Vector3(x_2.transform.localEulerAngles.x - KepceHiz1 * Time.deltaTime, x_2.transform.localEulerAngles.y, x_2.transform.localEulerAngles.z);
            if (z_1.transform.localEulerAngles.z < 9)
            {
                z_1.transform.localEulerAngles = new Vector3(z_1.transform.localEulerAngles.x, z_1.transform.localEulerAngles.y, 9);
            }
            z_1.transform.localEulerAngles = new Vector3(z_1.transform.localEulerAngles.x, z_1.transform.localEulerAngles.y, z_1.transform.localEulerAngles.z - KepceHiz1 * Time.deltaTime);

            if (z_3.transform.localEulerAngles.z < 9)
            {
                z_3.transform.localEulerAngles = new Vector3(z_3.transform.localEulerAngles.x, z_3.transform.localEulerAngles.y, 9);
            }
            z_3.transform.localEulerAngles = new Vector3(z_3.transform.localEulerAngles.x, z_3.transform.localEulerAngles.y, z_3.transform.localEulerAngles.z - KepceHiz1 * Time.deltaTime);

            if (x_4.transform.localEulerAngles.x < 9)
            {
                x_4.transform.localEulerAngles = new Vector3(9, x_4.transform.localEulerAngles.y, x_4.transform.localEulerAngles.z);
            }
            x_4.transform.localEulerAngles = new Vector3(x_4.transform.localEulerAngles.x - KepceHiz1 * Time.deltaTime, x_4.transform.localEulerAngles.y, x_4.transform.localEulerAngles.z);
        }
        
    }
    /// <summary>
    /// Setting both scrollbars to 0.5 stops the ramping branches. From the next Update on, the
    /// coasting branches run.
    /// </summary>
    public void Scroll()
    {
        UzatmaScrool.GetComponent<Scrollbar>().value = 0.5f;
        KepceScrool.GetComponent<Scrollbar>().value = 0.5f;
    }
}
