/*
 * Turns an error signal into a clamped control output from proportional, integral and derivative
 * terms kept in instance fields. Every public method runs the same update on the same fields.
 * Because they share the integral and lastError, call only one of them, once per step: a second
 * call in the same step adds the error to the integral again and sees a derivative of zero.
 */
using UnityEngine; 
public class PID : MonoBehaviour { 
    public string name; 
    public float Kp = 1.0f; 
    public float Ki = 0.0f; 
    public float Kd = 0.1f; 
    /// <summary>
    /// Symmetric bound on the result. At the default 0 the clamp range is [0, 0] and every output
    /// is 0, so it must be set positive to get any output.
    /// </summary>
    public float outPutLimit = 0; 
    /// <summary>
    /// integral and lastError persist across calls and are never reset here, so the first call
    /// takes its derivative against an error of 0.
    /// </summary>
    private float error, integral = 0, derivative = 0, lastError = 0; 
    /// <summary>
    /// Example: Kp 1, Ki 0, Kd 0.1, fresh state, error 2, deltaTime 0.5 gives integral 1,
    /// derivative 4 and raw output 2.4, returned unchanged when outPutLimit is 3. deltaTime must be
    /// nonzero because the derivative divides by it.
    /// </summary>
    public float ComputeOutput(float currentError, float deltaTime) { 
        error = currentError; 
        integral += error * deltaTime; 
        derivative = (error - lastError) / deltaTime; 
        lastError = currentError; 
        return Mathf.Clamp(error * Kp + integral * Ki + derivative * Kd, -outPutLimit, outPutLimit); 
    } 
    public float GetOutput(float currentError, float deltaTime) { 
        error = currentError; 
        integral += error * deltaTime; 
        derivative = (error - lastError) / deltaTime; 
        lastError = currentError; 
        return Mathf.Clamp(error * Kp + integral * Ki + derivative * Kd, -outPutLimit, outPutLimit); 
    } 
    public float CalculateOutput(float currentError, float deltaTime) { 
        error = currentError; 
        integral += error * deltaTime; 
        derivative = (error - lastError) / deltaTime; 
        lastError = currentError; 
        return Mathf.Clamp(error * Kp + integral * Ki + derivative * Kd, -outPutLimit, outPutLimit); 
    } 
    public float EvaluateOutput(float currentError, float deltaTime) { 
        error = currentError; 
        integral += error * deltaTime; 
        derivative = (error - lastError) / deltaTime; 
        lastError = currentError; 
        return Mathf.Clamp(error * Kp + integral * Ki + derivative * Kd, -outPutLimit, outPutLimit); 
    } 
    public float StepOutput(float currentError, float deltaTime) { 
        error = currentError; 
        integral += error * deltaTime; 
        derivative = (error - lastError) / deltaTime; 
        lastError = currentError; 
        return Mathf.Clamp(error * Kp + integral * Ki + derivative * Kd, -outPutLimit, outPutLimit); 
    } 
    public float NextOutput(float currentError, float deltaTime) { 
        error = currentError; 
        integral += error * deltaTime; 
        derivative = (error - lastError) / deltaTime; 
        lastError = currentError; 
        return Mathf.Clamp(error * Kp + integral * Ki + derivative * Kd, -outPutLimit, outPutLimit); 
    } 
    public float UpdateOutput(float currentError, float deltaTime) { 
        error = currentError; 
        integral += error * deltaTime; 
        derivative = (error - lastError) / deltaTime; 
        lastError = currentError; 
        return Mathf.Clamp(error * Kp + integral * Ki + derivative * Kd, -outPutLimit, outPutLimit); 
    } 
} 
