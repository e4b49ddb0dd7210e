/*
 * Blurs a camera's rendered frame as a post effect. The frame is first shrunk into a temporary
 * texture by one shader pass, then blurred by rounds of a vertical and a horizontal pass, each
 * writing into a fresh temporary texture, and finally copied to the destination. Every render
 * method calls CheckResources first; it builds the shared blurMaterial from blurShader, and a
 * false result makes the method copy the frame through unchanged. OnRenderImage is the method
 * Unity calls on the camera, and the lettered variants follow its structure with other pass
 * indices, filter modes and loop starts.
 */
using System;
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	/// <summary>
	/// Because of this attribute, OnRenderImage and OnDisable also run in the editor outside play
	/// mode, so the material can be created and destroyed there too.
	/// </summary>
	[ExecuteInEditMode]
	[RequireComponent(typeof(Camera))]
	public class BlurOptimizedOrtho : PostEffectsBase
	{	
		/// <summary>
		/// Chooses between two pass-index offsets in each render method, and in BlurVariantA also
		/// chooses the downsample pass itself (0 for StandardGauss, 1 for SgxGauss).
		/// </summary>
		public BlurType blurType;
		/// <summary>
		/// Source for blurMaterial, which CheckShaderAndCreateMaterial rebuilds from it on every
		/// support check.
		/// </summary>
		public Shader blurShader;
		/// <summary>
		/// Shared by all render methods and the support checks; it is never assigned except from
		/// CheckShaderAndCreateMaterial, which receives the current value back as its second
		/// argument.
		/// </summary>
		private Material blurMaterial;

		/// <summary>
		/// Same steps as CheckResources with CheckSupport(false). It returns isSupported after any
		/// auto-disable report, so callers see false when the effect cannot run.
		/// </summary>
		public override bool IDHBJDJLFOJ() {
			CheckSupport(false);
			blurMaterial = CheckShaderAndCreateMaterial(blurShader, blurMaterial);
			if (!isSupported)
			{
				ReportAutoDisable();
			}
			return isSupported;
		}
		
		/// <summary>
		/// Used as a bit shift, so 0, 1 or 2 keep the working texture at full, half or quarter size
		/// in each dimension; the Range attribute limits only the Inspector slider, not assignments
		/// from code.
		/// </summary>
		[Range(0,2)]
		public int downsample = 1;
		/// <summary>
		/// Base spread of the blur taps, scaled by texelSize before it reaches the shader.
		/// </summary>
		[Range(0.0f, 10.0f)]
		public float blurSize = 3.0f;
		/// <summary>
		/// Number of loop rounds: a loop starting at 0 runs this many vertical-plus-horizontal
		/// pairs, and one starting at 1 runs one fewer.
		/// </summary>
		[Range(1, 4)]
		public int blurIterations = 2;

		/// <summary>
		/// Downsamples with pass 0 or 1 taken straight from blurType, then runs blurIterations
		/// rounds of passes 1 and 2 (StandardGauss) or 3 and 4 (SgxGauss).
		/// </summary>
		public void BlurVariantA(RenderTexture source, RenderTexture destination) {
            if (!CheckResources())
            {
                Graphics.Blit(source, destination);
                return;
            }

            // Fraction of full resolution kept: with downsample = 1 this is 1 / 2 = 0.5, with 2 it
            // is 0.25.
            float texelSize = 1.0f / (1.0f * (1 << downsample));

            // Both offsets are written as a positive and a negative pair; with blurSize 3 and
            // texelSize 0.5 this sets (1.5, -1.5, 0, 0) for the downsample blit.
            blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize, -blurSize * texelSize, 0.0f, 0.0f));
            
            // Sets the filter mode on the caller's texture, so the change stays on the source
            // after this method returns.
            source.filterMode = FilterMode.Bilinear;

            // Integer shift truncates odd sizes: a 1921 by 1081 source with downsample 1 gives 960
            // by 540.
            int rtW = source.width >> downsample;
            int rtH = source.height >> downsample;
            // No depth buffer is requested and the source format is kept, so the blurred result
            // matches the destination's color format.
            RenderTexture rt = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
            rt.filterMode = FilterMode.Bilinear;

            // downsample
            Graphics.Blit(source, rt, blurMaterial, (int)blurType);

            // Offset added to the fixed indices below; StandardGauss gives passes 1 and 2,
            // SgxGauss gives 3 and 4.
            int pass = blurType == BlurType.StandardGauss ? 0 : 2;
            for (int i = 0; i < blurIterations; i++) {

                // Each round widens the taps by i on top of the scaled size: with 1.5 as base,
                // round 0 uses 1.5 and round 1 uses 2.5.
                float iterationOffsNow = i * 1.0f;
                // The vector is rewritten every round, replacing the value set before the
                // downsample blit.
                blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize + iterationOffsNow, -blurSize * texelSize - iterationOffsNow, 0.0f, 0.0f));

                // vertical
                RenderTexture temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Bilinear;
                // The blit must finish reading rt before rt is released on the next line;
                // releasing first would return the texture being read to the pool.
                Graphics.Blit(rt, temp1, blurMaterial, 1 + pass);
                RenderTexture.ReleaseTemporary(rt);
                // Swapping keeps at most two temporaries alive at once and leaves rt holding the
                // newest result.
                rt = temp1;
                
                // horizontal
                temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Bilinear;
                Graphics.Blit(rt, temp1, blurMaterial, 2 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;

            }

            // rt now holds the last horizontal result, or just the downsampled image when
            // blurIterations is 0; it is released only after this final copy.
            Graphics.Blit(rt, destination);
            RenderTexture.ReleaseTemporary(rt);
		}

		/// <summary>
		/// Downsamples with pass 0, then runs blurIterations rounds of passes 2 and 3
		/// (StandardGauss) or 4 and 5 (SgxGauss).
		/// </summary>
		public void BlurVariantB(RenderTexture source, RenderTexture destination) {
            if (!CheckResources())
            {
                Graphics.Blit(source, destination);
                return;
            }

            float texelSize = 1.0f / (1.0f * (1 << downsample));

            blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize, -blurSize * texelSize, 0.0f, 0.0f));
            source.filterMode = FilterMode.Bilinear;
            
            int rtW = source.width >> downsample;
            int rtH = source.height >> downsample;
            RenderTexture rt = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
            rt.filterMode = FilterMode.Bilinear;
            Graphics.Blit(source, rt, blurMaterial, 0);

            // The offsets 1 and 3 feed 1 + pass and 2 + pass, giving 2/3 or 4/5.
            int pass = blurType == BlurType.StandardGauss ? 1 : 3;
            for (int i = 0; i < blurIterations; i++) { 
            
                float iterationOffsNow = i * 1.0f;
                blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize + iterationOffsNow, -blurSize * texelSize - iterationOffsNow, 0.0f, 0.0f));
                
                // vertical
                RenderTexture temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Bilinear;
                Graphics.Blit(rt, temp1, blurMaterial, 1 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;
                
                // horizontal
                temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Bilinear;
                Graphics.Blit(rt, temp1, blurMaterial, 2 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;
            }
            
            Graphics.Blit(rt, destination);
            RenderTexture.ReleaseTemporary(rt);
		}

		/// <summary>
		/// Downsamples with pass 1, then runs blurIterations - 1 rounds of passes 1 and 4
		/// (StandardGauss) or 6 and 9 (SgxGauss).
		/// </summary>
		public void BlurVariantC(RenderTexture source, RenderTexture destination) {
			
            if (!CheckResources())
            {
                Graphics.Blit(source, destination);
                return;
            }

            float texelSize = 1.0f / (1.0f * (1 << downsample));

            blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize, -blurSize * texelSize, 0.0f, 0.0f));
            source.filterMode = FilterMode.Bilinear;

            int rtW = source.width >> downsample;
            int rtH = source.height >> downsample;
            RenderTexture rt = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
            rt.filterMode = FilterMode.Bilinear;

            // downsample
            Graphics.Blit(source, rt, blurMaterial, 1);

            // With 5 as the offset the vertical index is 1 + 5 = 6 and the horizontal index 4 + 5
            // = 9.
            int pass = blurType == BlurType.StandardGauss ? 0 : 5;

            // Starting at 1 means blurIterations = 1 produces no blur rounds, and the output is
            // only the downsampled copy.
            for (int i = 1; i < blurIterations; i++) {
                float iterationOffsNow = i * 1.0f;
                blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize + iterationOffsNow, -blurSize * texelSize - iterationOffsNow, 0.0f, 0.0f));

                // vertical blur
                RenderTexture temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Bilinear;
                Graphics.Blit(rt, temp1, blurMaterial, 1 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;

                // horizontal blur
                temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Bilinear;
                Graphics.Blit(rt, temp1, blurMaterial, 4 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;
			}
            Graphics.Blit(rt, destination);
            RenderTexture.ReleaseTemporary(rt);	
		}

        /// <summary>
        /// Same steps as CheckResources but passes true to CheckSupport.
        /// </summary>
        public override bool MIOBMNOIHOD() {
            CheckSupport(true);
            
            blurMaterial = CheckShaderAndCreateMaterial(blurShader, blurMaterial);
            
            if (!isSupported)
            {
                ReportAutoDisable();
            }
            return isSupported;
		}

		/// <summary>
		/// Called at the top of every render method, so the material is rebuilt or confirmed before
		/// each frame is processed; a false result sends the caller down the unmodified-copy path.
		/// </summary>
		public override bool CheckResources ()
		{
			CheckSupport(false);
			
			blurMaterial = CheckShaderAndCreateMaterial(blurShader, blurMaterial);
			
			if (!isSupported)
			{
				ReportAutoDisable();
			}
			return isSupported;
		}

		/// <summary>
		/// Uses point filtering throughout; downsamples with pass 0, then runs blurIterations - 1
		/// rounds of passes 1 and 5 (StandardGauss) or 2 and 6 (SgxGauss).
		/// </summary>
		public void BlurVariantD(RenderTexture source, RenderTexture destination) {
            if (!CheckResources())
            {
                Graphics.Blit(source, destination);
                return;
            }

            float texelSize = 1.0f / (1.0f * (1 << downsample));

            blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize, -blurSize * texelSize, 0.0f, 0.0f));
            // Point filtering samples the nearest texel, so offset taps do not blend neighbours as
            // the bilinear variants do.
            source.filterMode = FilterMode.Point;
            
            int rtW = source.width >> downsample;
            int rtH = source.height >> downsample;
            RenderTexture rt = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
            rt.filterMode = FilterMode.Point;
            
            // downsample
            Graphics.Blit(source, rt, blurMaterial, 0);
            
            // Offset feeds 0 + pass and 4 + pass, giving 1/5 or 2/6.
            int pass = (blurType == BlurType.StandardGauss) ? 1 : 2;
            
            for (int i = 1; i < blurIterations; i++) {
                float iterationOffsNow = i * 1.0f;
                blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize + iterationOffsNow, -blurSize * texelSize - iterationOffsNow, 0.0f, 0.0f));
                
                // vertical blur
                RenderTexture temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Point;
                Graphics.Blit(rt, temp1, blurMaterial, 0 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;
                
                // horizontal blur
                temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Point;
                Graphics.Blit(rt, temp1, blurMaterial, 4 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;
			}
            
            Graphics.Blit(rt, destination);
            RenderTexture.ReleaseTemporary(rt);	
		}

		/// <summary>
		/// Point-filtered; downsamples with pass 1, then runs blurIterations - 1 rounds of passes 1
		/// and 8 (StandardGauss) or 7 and 14 (SgxGauss).
		/// </summary>
		public void BlurVariantE(RenderTexture source, RenderTexture destination) {
            if (!CheckResources())
            {
                Graphics.Blit(source, destination);
                return;
            }

            float texelSize = 1.0f / (1.0f * (1 << downsample));
            
            blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize, -blurSize * texelSize, 0.0f, 0.0f));
            source.filterMode = FilterMode.Point;
            
            int rtW = source.width >> downsample;
            int rtH = source.height >> downsample;
            RenderTexture rt = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
            rt.filterMode = FilterMode.Point;
            
            // downsample
            Graphics.Blit(source, rt, blurMaterial, 1);
            
            // With 7 as the offset the vertical index is 0 + 7 = 7 and the horizontal index 7 + 7
            // = 14.
            int pass = (blurType == BlurType.StandardGauss) ? 1 : 7;
            for (int i = 1; i < blurIterations; i++) {

                float iterationOffsNow = i * 1.0f;
                blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize + iterationOffsNow, -blurSize * texelSize - iterationOffsNow, 0.0f, 0.0f));
                
                // vertical blur
                RenderTexture temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Point;
                Graphics.Blit(rt, temp1, blurMaterial, 0 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;
                
                // horizontal blur
                temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Point;
                Graphics.Blit(rt, temp1, blurMaterial, 7 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;
			}
            
            Graphics.Blit(rt, destination);
            RenderTexture.ReleaseTemporary(rt);	
		}

		/// <summary>
		/// Bilinear like OnRenderImage, but downsampled passes run blurIterations - 1 rounds of
		/// passes 1 and 2 (StandardGauss) or 8 and 9 (SgxGauss).
		/// </summary>
		public void BlurVariantF(RenderTexture source, RenderTexture destination) {
            if (!CheckResources())
            {
                Graphics.Blit(source, destination);
                return;
            }

            float texelSize = 1.0f / (1.0f * (1 << downsample));

            blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize, -blurSize * texelSize, 0.0f, 0.0f));
            source.filterMode = FilterMode.Bilinear;
            
            int rtW = source.width >> downsample;
            int rtH = source.height >> downsample;
            RenderTexture rt = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
            rt.filterMode = FilterMode.Bilinear;
            
            // downsample
            Graphics.Blit(source, rt, blurMaterial, 0);

            // Offset feeds 1 + pass and 2 + pass, giving 1/2 or 8/9.
            int pass = blurType == BlurType.StandardGauss ? 0 : 7;

            for (int i = 1; i < blurIterations; i++) {
                
                float iterationOffsNow = i * 1.0f;
                blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize + iterationOffsNow, -blurSize * texelSize - iterationOffsNow, 0.0f, 0.0f));
                
                // vertical blur
                RenderTexture temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Bilinear;
                Graphics.Blit(rt, temp1, blurMaterial, 1 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;
                
                // horizontal blur
                temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Bilinear;
                Graphics.Blit(rt, temp1, blurMaterial, 2 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;
			}

            Graphics.Blit(rt, destination);
            RenderTexture.ReleaseTemporary(rt);	
		}

		/// <summary>
		/// Unity calls this on the camera after it renders, handing in the rendered frame as
		/// source; the blurred image must be written to destination, which the early return also
		/// does by plain copy.
		/// </summary>
		public void OnRenderImage(RenderTexture source, RenderTexture destination) {
            if (!CheckResources())
            {
                Graphics.Blit(source, destination);
                return;
            }

            // For the default downsample of 1 and blurSize of 3 this yields texelSize 0.5 and a
            // first spread of 1.5.
            float texelSize = 1.0f / (1.0f * (1 << downsample));
            blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize, -blurSize * texelSize, 0.0f, 0.0f));
            source.filterMode = FilterMode.Bilinear;

            int rtW = source.width >> downsample;
            int rtH = source.height >> downsample;
            // For a 1920 by 1080 frame with downsample 1 the working texture is 960 by 540, so
            // every blur pass touches a quarter of the pixels.
            RenderTexture rt = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
            rt.filterMode = FilterMode.Bilinear;

            // downsample
            Graphics.Blit(source, rt, blurMaterial, 0);

            // StandardGauss uses passes 1 and 2, SgxGauss passes 3 and 4, after pass 0
            // downsamples.
            int pass = blurType == BlurType.StandardGauss ? 0 : 2;

            // Default blurIterations of 2 gives four blur blits with spreads 1.5 and then 2.5.
            for (int i = 0; i < blurIterations; i++) {
                float iterationOffsNow = i * 1.0f;
                blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize + iterationOffsNow, -blurSize * texelSize - iterationOffsNow, 0.0f, 0.0f));

                // vertical blur
                RenderTexture temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Bilinear;
                Graphics.Blit(rt, temp1, blurMaterial, 1 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;

                // horizontal blur
                temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Bilinear;
                Graphics.Blit(rt, temp1, blurMaterial, 2 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;
            }

            Graphics.Blit(rt, destination);
            RenderTexture.ReleaseTemporary(rt);
		}

		/// <summary>
		/// Unity calls this when the component is disabled; DestroyImmediate is used because this
		/// component also runs in edit mode.
		/// </summary>
		public void OnDisable() {
			// Unity's object truth test is false for a missing or destroyed material, so nothing
			// is destroyed twice here.
			if (blurMaterial) {
				DestroyImmediate(blurMaterial);
			}
		}

        /// <summary>
        /// Same steps as CheckResources but passes true to CheckSupport.
        /// </summary>
        public override bool FAHGPAEPFBA() {
            CheckSupport(true);

            blurMaterial = CheckShaderAndCreateMaterial(blurShader, blurMaterial);

            if (!isSupported)
            {
                ReportAutoDisable();
            }
            return isSupported;
		}

		/// <summary>
		/// Same body as OnDisable, destroying the material if one exists.
		/// </summary>
		public void DestroyBlurMaterial() {
			if (blurMaterial) {
				DestroyImmediate(blurMaterial);
			}
		}

		/// <summary>
		/// Downsamples with pass 0 into a point-filtered texture, then runs blurIterations - 1
		/// rounds whose vertical and horizontal blits both use index 1 + pass.
		/// </summary>
		public void BlurVariantG(RenderTexture source, RenderTexture destination) {
            if (!CheckResources())
            {
                Graphics.Blit(source, destination);
                return;
            }

            float texelSize = 1.0f / (1.0f * (1 << downsample));

            blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize, -blurSize * texelSize, 0.0f, 0.0f));
            source.filterMode = FilterMode.Bilinear;

            int rtW = source.width >> downsample;
            int rtH = source.height >> downsample;
            RenderTexture rt = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
            rt.filterMode = FilterMode.Point;

            // downsample
            Graphics.Blit(source, rt, blurMaterial, 0);

            // Both blits in the loop therefore use pass 2 (StandardGauss) or 9 (SgxGauss).
            int pass = blurType == BlurType.StandardGauss ? 1 : 8;

            for (int i = 1; i < blurIterations; i++) {

                float iterationOffsNow = i * 1.0f;
                blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize + iterationOffsNow, -blurSize * texelSize - iterationOffsNow, 0.0f, 0.0f));

                // vertical blur
                RenderTexture temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Point;
                Graphics.Blit(rt, temp1, blurMaterial, 1 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;

                // horizontal blur
                temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Point;
                Graphics.Blit(rt, temp1, blurMaterial, 1 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;
			}

            Graphics.Blit(rt, destination);
            RenderTexture.ReleaseTemporary(rt);
		}

        /// <summary>
        /// Same steps as CheckResources, including CheckSupport(false).
        /// </summary>
        public override bool MNOOPHJEOCH() {
			CheckSupport(false);

			blurMaterial = CheckShaderAndCreateMaterial(blurShader, blurMaterial);

			if (!isSupported)
			{
				ReportAutoDisable();
			}
			return isSupported;
		}

		/// <summary>
		/// Mixes filter modes: point on the source and on each horizontal result, bilinear on the
		/// downsampled and vertical results; runs blurIterations rounds of passes 0 and 5
		/// (StandardGauss) or 7 and 12 (SgxGauss).
		/// </summary>
		public void BlurVariantH(RenderTexture source, RenderTexture destination) {
            if (!CheckResources())
            {
                Graphics.Blit(source, destination);
                return;
            }

            float texelSize = 1.0f / (1.0f * (1 << downsample));

            blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize, -blurSize * texelSize, 0.0f, 0.0f));
            source.filterMode = FilterMode.Point;

            int rtW = source.width >> downsample;
            int rtH = source.height >> downsample;
            RenderTexture rt = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
            rt.filterMode = FilterMode.Bilinear;

            // downsample
            Graphics.Blit(source, rt, blurMaterial, 0);

            // Offset feeds 0 + pass and 5 + pass, giving 0/5 or 7/12.
            int pass = blurType == BlurType.StandardGauss ? 0 : 7;

            for (int i = 0; i < blurIterations; i++) {

                float iterationOffsNow = i * 1.0f;
                blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize + iterationOffsNow, -blurSize * texelSize - iterationOffsNow, 0.0f, 0.0f));

                // vertical blur
                RenderTexture temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Bilinear;
                Graphics.Blit(rt, temp1, blurMaterial, 0 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;

                // horizontal blur
                temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                // Point mode here affects how the next round's vertical blit, or the final copy,
                // samples this texture.
                temp1.filterMode = FilterMode.Point;
                Graphics.Blit(rt, temp1, blurMaterial, 5 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;
			}

            Graphics.Blit(rt, destination);
            RenderTexture.ReleaseTemporary(rt);
		}

		/// <summary>
		/// Same body as OnDisable, destroying the material if one exists.
		/// </summary>
		public void ReleaseBlurMaterial() {
			if (blurMaterial) {
				DestroyImmediate(blurMaterial);
			}
		}


        /// <summary>
        /// Same steps as CheckResources but passes true to CheckSupport.
        /// </summary>
        public override bool BIEMHHCEBLK() {
            CheckSupport(true);
            
            blurMaterial = CheckShaderAndCreateMaterial(blurShader, blurMaterial);
            
            if (!isSupported)
            {
                ReportAutoDisable();
            }
            return isSupported;
		}

        /// <summary>
        /// Same steps as CheckResources but passes true to CheckSupport.
        /// </summary>
        public override bool LAODECIKDFE() {
			CheckSupport(true);
			
			blurMaterial = CheckShaderAndCreateMaterial(blurShader, blurMaterial);
			
			if (!isSupported)
			{
				ReportAutoDisable();
			}
			return isSupported;
		}

		/// <summary>
		/// Downsamples with pass 1, then runs blurIterations rounds of passes 2 and 4 whatever
		/// blurType is.
		/// </summary>
		public void BlurVariantI(RenderTexture source, RenderTexture destination) {
			
            if (!CheckResources())
            {
                Graphics.Blit(source, destination);
                return;
            }

            float texelSize = 1.0f / (1.0f * (1 << downsample));

            blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize, -blurSize * texelSize, 0.0f, 0.0f));
            source.filterMode = FilterMode.Bilinear;
            
            int rtW = source.width >> downsample;
            int rtH = source.height >> downsample;
            RenderTexture rt = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
            rt.filterMode = FilterMode.Bilinear;

            // downsample
            Graphics.Blit(source, rt, blurMaterial, 1);

            // Both branches yield 1, so blurType has no effect on the passes in this method.
            int pass = blurType == BlurType.StandardGauss ? 1 : 1;

            for (int i = 0; i < blurIterations; i++) {
                
                float iterationOffsNow = i * 1.0f;
                blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize + iterationOffsNow, -blurSize * texelSize - iterationOffsNow, 0.0f, 0.0f));
                
                // vertical blur
                RenderTexture temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Bilinear;
                Graphics.Blit(rt, temp1, blurMaterial, 1 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;
                
                // horizontal blur
                temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Bilinear;
                Graphics.Blit(rt, temp1, blurMaterial, 3 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;
			}

            Graphics.Blit(rt, destination);
            RenderTexture.ReleaseTemporary(rt);	
		}

		/// <summary>
		/// Downsamples with pass 1, then runs blurIterations rounds of passes 0 and 1
		/// (StandardGauss) or 5 and 6 (SgxGauss).
		/// </summary>
		public void BlurVariantJ(RenderTexture source, RenderTexture destination) {
            if (!CheckResources())
            {
                Graphics.Blit(source, destination);
                return;
            }

            float texelSize = 1.0f / (1.0f * (1 << downsample));

            blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize, -blurSize * texelSize, 0.0f, 0.0f));
            source.filterMode = FilterMode.Bilinear;
            
            int rtW = source.width >> downsample;
            int rtH = source.height >> downsample;
            RenderTexture rt = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
            rt.filterMode = FilterMode.Bilinear;
            
            // downsample
            Graphics.Blit(source, rt, blurMaterial, 1);

            // Offset feeds 0 + pass and 1 + pass, giving 0/1 or 5/6.
            int pass = blurType == BlurType.StandardGauss ? 0 : 5;

            for (int i = 0; i < blurIterations; i++) {
                
                float iterationOffsNow = i * 1.0f;
                blurMaterial.SetVector("_Parameter", new Vector4(blurSize * texelSize + iterationOffsNow, -blurSize * texelSize - iterationOffsNow, 0.0f, 0.0f));
                
                // vertical blur
                RenderTexture temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Bilinear;
                Graphics.Blit(rt, temp1, blurMaterial, 0 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;
                
                // horizontal blur
                temp1 = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                temp1.filterMode = FilterMode.Bilinear;
                Graphics.Blit(rt, temp1, blurMaterial, 1 + pass);
                RenderTexture.ReleaseTemporary(rt);
                rt = temp1;

			}

            Graphics.Blit(rt, destination);
            RenderTexture.ReleaseTemporary(rt);	
        }
        
		/// <summary>
		/// Same body as OnDisable, destroying the material if one exists.
		/// </summary>
		public void DisposeBlurMaterial() {
			if (blurMaterial) {
				DestroyImmediate(blurMaterial);
			}
		}

		/// <summary>
		/// The integer values matter: BlurVariantA casts blurType directly to a shader pass index,
		/// while other methods only compare it with StandardGauss.
		/// </summary>
		public enum BlurType {
			StandardGauss = 0,
			SgxGauss = 1,
		}
	}
}
