/*
 * Cycles a traffic light through an ordered list of phases. Each phase shows its visual for a set
 * time and writes reservation values onto lane and connector points held by the scene's main
 * manager. Start finds the manager and hides every phase visual. It then starts the AnimateLight
 * coroutine, but only if there is at least one phase and a manager was found. Each phase's mode
 * decides whether the referenced points are reserved under this component's instance ID, released
 * to 0, or left unchanged.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TSTrafficLight : MonoBehaviour
{
		/// <summary>
		/// Reserve writes this light's ID onto every referenced point, and ReserveIfEnabled does so
		/// only while UseReservationsOnGreen is true. Release writes 0, and Ignore leaves the
		/// points as the previous phase left them.
		/// </summary>
		[System.Serializable]
		public enum LightType
		{
				Release,
				Reserve,
				ReserveIfEnabled,
				Ignore
		}
		;

		/// <summary>
		/// Addresses one point in MainManager.lanes. A ConnectorIndex of -1 makes PointIndex index
		/// the lane's own points; otherwise it indexes that connector's points.
		/// </summary>
		[System.Serializable]
		public class TSPointReference
		{
				public int LaneIndex;
				public int ConnectorIndex;
				public int PointIndex;
		}

		[System.Serializable]
		public class TSLight
		{
				public float ElapsedTime;
				public LightType Mode;
				public Texture2D Texture;
				public MeshRenderer Renderer;
				/// <summary>
				/// When true, Renderer is enabled only during this phase and Texture is not
				/// assigned. When false, Texture is set under TextureProperty and the renderer's
				/// enabled state is left alone.
				/// </summary>
				public bool HideRenderer;
				public GameObject LightObject;
				public float DurationSeconds = 20f;
				public string TextureProperty = "_MainTex";
		}

		[SerializeField]
		public TSMainManager MainManager;
		int lastState = 0;
		int assetID;
		int currenttime;
		bool isLoaded = false;
		/// <summary>
		/// Wraps to 0 when it reaches Lights.Count, so a value set past the end restarts the cycle
		/// at the first phase.
		/// </summary>
		public int currentLightIndex = 0;
		[SerializeField]
		public List<TSLight> Lights = new List<TSLight> ();
		[SerializeField]
		public List<TSPointReference> PointReferences = new List<TSPointReference> ();
		public bool givePriority = true;
		public bool UseReservationsOnGreen = true;

		public float onRadius = 500.0f;

		void Start ()
		{
				// This instance ID becomes the reservation value, which tells this light's
				// reservations apart from the 0 that Release writes.
				assetID = GetInstanceID ();
				// Without a manager, isLoaded stays false and no cycle starts, because
				// SetReservationPoint indexes MainManager.lanes.
				if (MainManager == null)
						MainManager = FindObjectOfType (typeof(TSMainManager)) as TSMainManager;
				if (MainManager == null)
						isLoaded = false;
				else
						isLoaded = true;

				// Every phase starts hidden, so only the active phase becomes visible once cycling
				// begins.
				foreach (TSLight item in Lights) {
						if (item.HideRenderer && item.Renderer != null)
								item.Renderer.enabled = false;
						if (item.LightObject != null)
								item.LightObject.SetActive (false);
				}



				if (Lights.Count > 0 && isLoaded == true) {
						StartCoroutine (this.AnimateLight ());
				}
		}


		/// <summary>
		/// Runs one phase per loop: show it, apply its reservations, wait DurationSeconds, hide it,
		/// advance. With phases of 20 s Reserve and 5 s Release, the points stay reserved for 20 s,
		/// then released for 5 s, repeating.
		/// </summary>
		IEnumerator AnimateLight ()
		{

				while (true) {
						if (currentLightIndex >= Lights.Count)
								currentLightIndex = 0;   
						if (Lights [currentLightIndex] != null) {
								if (Lights [currentLightIndex].HideRenderer == false) {
										if (Lights [currentLightIndex].Renderer != null && Lights [currentLightIndex].Renderer.material != null)
												Lights [currentLightIndex].Renderer.material.SetTexture (Lights [currentLightIndex].TextureProperty, Lights [currentLightIndex].Texture);
								} else {
										if (Lights [currentLightIndex].Renderer != null)
												Lights [currentLightIndex].Renderer.enabled = true;
								}
								if (Lights [currentLightIndex].LightObject != null)
										Lights [currentLightIndex].LightObject.SetActive (true);

								// Reservations are applied before the wait, so they hold for the
								// whole phase and persist until a later phase overwrites them.
								switch (Lights [currentLightIndex].Mode) {
								case LightType.ReserveIfEnabled:
										if (UseReservationsOnGreen == true) {
												for (int i = 0; i < PointReferences.Count; i++) {
														SetReservationPoint (PointReferences [i], assetID, assetID);
												}
										}
										break;
								case LightType.Reserve: 
										for (int i = 0; i < PointReferences.Count; i++) {
												SetReservationPoint (PointReferences [i], assetID, assetID);
										}
										break;
								case LightType.Release: 
										for (int i = 0; i < PointReferences.Count; i++) {
												// The pair 0 and -1 is the combination that makes
												// SetReservationPoint clear
												// connectorReservedByTrafficLight.
												SetReservationPoint (PointReferences [i], 0, -1);
										}
										break;
								}

								yield return new WaitForSeconds (Lights [currentLightIndex].DurationSeconds);

								// Texture-mode phases are not reset here; the next phase's texture
								// replaces them.
								if (Lights [currentLightIndex].HideRenderer && Lights [currentLightIndex].Renderer != null)
										Lights [currentLightIndex].Renderer.enabled = false;
								if (Lights [currentLightIndex].LightObject != null)
										Lights [currentLightIndex].LightObject.SetActive (false);
						}

						currentLightIndex++;
				}
		}

		IEnumerator Continuous (List<TSPointReference> references, float _time)
		{
				int i;
				for (i = 0; i < references.Count; i++) {
						MainManager.lanes [references [i].LaneIndex].connectors [references [i].ConnectorIndex].remainingGreenLightTime = _time;
				}

				for (; MainManager.lanes [references [0].LaneIndex].connectors [references [0].ConnectorIndex].remainingGreenLightTime > 0;) {
						for (i = 0; i < references.Count; i++) {
								MainManager.lanes [references [i].LaneIndex].connectors [references [i].ConnectorIndex].remainingGreenLightTime -= Time.deltaTime;

								if (MainManager.lanes [references [i].LaneIndex].connectors [references [i].ConnectorIndex].remainingGreenLightTime < 0)
										MainManager.lanes [references [i].LaneIndex].connectors [references [i].ConnectorIndex].remainingGreenLightTime = 0;
						}

						yield return null;
				}
		}

		/// <summary>
		/// Writes reservationID onto the addressed point. For connector points, it also sets the
		/// connector's reserved flag and resets remainingGreenLightTime to -1. Points addressed
		/// directly on a lane only receive the ID.
		/// </summary>
		void SetReservationPoint (TSPointReference point, int reservationID, int callerPoint = -1)
		{

				if (point.ConnectorIndex == -1)
						MainManager.lanes [point.LaneIndex].points [point.PointIndex].reservationID = reservationID;
				else {
						MainManager.lanes [point.LaneIndex].connectors [point.ConnectorIndex].points [point.PointIndex].reservationID = reservationID;
						//yol vericilerin verilerini temizleyelim 
						if (reservationID == 0 && callerPoint == -1) {
								MainManager.lanes [point.LaneIndex].connectors [point.ConnectorIndex].connectorReservedByTrafficLight = false;
								MainManager.lanes [point.LaneIndex].connectors [point.ConnectorIndex].remainingGreenLightTime = -1;
						} else {
								MainManager.lanes [point.LaneIndex].connectors [point.ConnectorIndex].connectorReservedByTrafficLight = true;
								MainManager.lanes [point.LaneIndex].connectors [point.ConnectorIndex].remainingGreenLightTime = -1;
								MainManager.lanes [point.LaneIndex].connectors [point.ConnectorIndex].points [point.PointIndex].carwhoReserved = null;
						}
				}
		}
}
