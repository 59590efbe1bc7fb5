/*
 * Forces the camera to be orthographic and sets its size to pixel height / 30, giving 15 pixels
 * per world unit; for example, 600 pixels gives size 20.
 */
using UnityEngine;

[RequireComponent ( typeof(Camera) )]
[ExecuteInEditMode]
internal class Ortho2dCamera : MonoBehaviour
{
	[SerializeField] bool autoSetUniform;
	[SerializeField] bool uniform = true;
	
	void Awake()
	{
		camera.orthographic = true;
		if ( uniform )
			SetUniform();
	}

	void LateUpdate()
	{
		if ( autoSetUniform && uniform )
			SetUniform();
	}
	
	void SetUniform()
	{
		var size = camera.pixelHeight / 30f;
		if ( size != camera.orthographicSize )
			camera.orthographicSize = size;
	}
}
