/*
 * Links the bike's on-screen controls, camera and fuel gauge to the object tagged "Moto". After a
 * delay it caches that object's BikeControl, Luzes and camera, then switches the bike's control
 * and Painel off; AtivarComponentes turns them back on. Each frame it sends analog input to the
 * bike, deals damage once per crash, turns the camera while control is on, and burns fuel while
 * the player is riding. Fuel is kept as a gauge angle that rises with speed: reaching 60 removes
 * control, and refuelling lowers it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class BikeCamera : MonoBehaviour {

	public ObjectColor _colorMoto;
	public ObjectColor _colorRoda;
	[HideInInspector]
	public bool acel_analogico = false;
	[HideInInspector]
	public bool move_analogico = false;
	[HideInInspector]
	public bool control_inclinacao = false;
	public Vida_Player script_Vida;
	public EnterAndExit script_naMoto;
	public Exibir_Dinheiro script_Dinheiro;

	public Transform target;		//The target for this camera
	public GameObject _acabouGasolina;

	[HideInInspector]
	public bool fazer = false;
	[HideInInspector]
	public bool control = false;
	[HideInInspector]
	public BikeControl bikeScript;
	[HideInInspector]
	public Luzes bikeLuzes;
	public Image _ponteiroGasosa;
	public float _quantGasolina = 30;

	public InputField _quantoAbastecer;
	float valor;
	public Text _valor;
	float litros;
	public Text _litros;
	public Text _erros;

	private Transform m_Camera;				//This transform is used to reference the camera component 
	private Quaternion m_CameraTargetRot;	//The rotation that the camera will reach after a target position is set
	int PLValue;
	/// <summary>
	/// Latch for crash damage. It goes false when Dano is applied and stays false until
	/// bikeScript.crash clears, so one crash deals damage only once.
	/// </summary>
	bool verificadora = true;

	public void BikeContorl(bool Control){
		bikeScript.controlCam = Control;
		control = Control; 
	}

	public void BikeAccelForward(float amount) {
		bikeScript.accelFwd = amount;
	}

	public void BikeAccelBack(float amount) {
		bikeScript.accelBack = amount;
	}

	public void BikeSteer(float amount) {
		bikeScript.steerAmount = amount;
	} 

	public void BikeHandBrake(bool HBrakeing){
		bikeScript.brake = HBrakeing;
	}

	public void BikeShift(bool Shifting){
		bikeScript.shift = Shifting;
		// Both shift methods set shift. They differ only in the wheelie limit, 50 here and 70 in
		// Rasparabeta.
		bikeScript.bikeSetting.maxWheelie = 50f;
	}

	public void Rasparabeta(bool Shifting){
		bikeScript.shift = Shifting;
		bikeScript.bikeSetting.maxWheelie = 70f;
	}

	void Start () {
		// Start clears the input modes right away, but target and bikeScript are only found 0.7 s
		// later. Update skips everything until then.
		Invoke ("Controlar", 0.7f);
		Move_false ();
		Acel_false ();
	}

	void Controlar(){
		target = GameObject.FindGameObjectWithTag ("Moto")?.transform;
		if (!target)
			return;
		bikeScript = target.GetComponent<BikeControl>();
		bikeLuzes = target.GetComponent<Luzes> ();

		_colorMoto.mt = bikeScript._corMoto;
		_colorRoda.mt = bikeScript._corRoda;

		m_Camera = bikeScript.bikeSetting.bikeCamera;
		m_CameraTargetRot = m_Camera.rotation;
		// DesativarComponentes adds another 0.5 s, so the bike's control and Painel switch off
		// about 1.7 s after Start.
		Invoke ("DesativarComponentes", 0.5f);
	}

	void Update () {
		if (!target)
			return;

		if (bikeScript.crash && verificadora) {
			script_Vida.Dano ();
			verificadora = !bikeScript.crash;
		}
		if(!verificadora)
			verificadora = !bikeScript.crash;

		if (acel_analogico == true) {

			// The axis is negated, so pushing moveV fully down (-1) gives accelFwd 1.
			bikeScript.accelFwd = -CrossPlatformInputManager.GetAxis("moveV");

		}
		if (control_inclinacao == true) {

			bikeScript.steerAmount = CrossPlatformInputManager.GetAxis("H");
		}
		// This block runs after the tilt block, so "hor" would override "H". The mode setters
		// below keep the two flags from both being true.
		if (move_analogico == true) {
			
			bikeScript.steerAmount =  CrossPlatformInputManager.GetAxis("hor"); 

			if (CrossPlatformInputManager.GetAxis("ver") <= -0.95f) {

				bikeScript.shift = true;
				bikeScript.bikeSetting.maxWheelie = 50f;

			} else
				bikeScript.shift = false;

		}
		// corte turns on when moveV is pulled to -0.95 or lower, or while fazer is set. Otherwise
		// it is off.
		if (CrossPlatformInputManager.GetAxis("moveV") <= -0.95f) {
			bikeScript.corte = true;
		} else if (fazer == true) {
			bikeScript.corte = true;
		} else if (fazer == false) {
			bikeScript.corte = false; 
		} else if (CrossPlatformInputManager.GetAxis("moveV") >= -0.95f) {
			bikeScript.corte = false;
		}		
		if(script_naMoto._naMoto == true){
			Gasolina ();
		}
		if (control == true) {
			LookRotation (m_Camera);
		} else {
			// With control off, the target rotation follows the camera's current local rotation.
			// Look input then resumes from there without a jump.
			m_CameraTargetRot = m_Camera.localRotation;
		}
	} 

	//Rotate the camera by the look input
	public void LookRotation(Transform camera) {
		float yRot = CrossPlatformInputManager.GetAxis ("YY") * 2f; 
		float xRot = CrossPlatformInputManager.GetAxis ("XX") * 2f;

		// Yaw and pitch keep adding onto the stored rotation. Pitch is negated so that pushing XX
		// up tilts the camera up.
		m_CameraTargetRot *= Quaternion.Euler (-xRot, yRot, 0f);
		camera.localRotation = m_CameraTargetRot;
	}

	public void Zoom(){	
		bikeScript.bikeSetting.On = !bikeScript.bikeSetting.On;
	}


	public void Acel_true(){
		acel_analogico = true;
		control_inclinacao = false;
	}

	public void Acel_false(){
		acel_analogico = false;
		control_inclinacao = false;
	}

	public void Move_true(){
		move_analogico = true;
		control_inclinacao = false;
	}

	public void Move_false(){
		move_analogico = false;
		control_inclinacao = false;
	}

	/// <summary>
	/// Tilt steering switches off both analog modes.
	/// </summary>
	public void Move_Inclinacao(){
		control_inclinacao = true;
		move_analogico = false;
		acel_analogico = false;
	}
		
	public void LigarFarol(){
		bikeLuzes.LigarFarol ();
	}

	public void LigarSetaEsq(){
		bikeLuzes.LigarSetaEsq ();
	}

	public void LigarSetaDir(){
		bikeLuzes.LigarSetaDir ();
	}

	public void LigarAlerta(){
		bikeLuzes.LigarAlerta ();
	}

	public void AtivarComponentes(){
		bikeScript.enabled = true;
		target.GetComponent<Painel> ().enabled = true;
	}

	public void DesativarComponentes(){
		Invoke ("Desativar", 0.5f);
	}

	public void Desativar(){
		bikeScript.enabled=false;
		target.GetComponent<Painel> ().enabled = false;
	}
		

	void Gasolina () {	
		// The rise is proportional to distance. At speed 65 for one second, the angle goes up by
		// 65/650 = 0.1.
		_quantGasolina += (Time.deltaTime * bikeScript.speed) / 650;
		_ponteiroGasosa.rectTransform.rotation = Quaternion.Euler (0, 0, _quantGasolina);
		if (_quantGasolina >= 60) {
			AcabouGasolina ();
		}
	}

	public void Verificar(){
		// float.Parse throws a FormatException if the field is not a number.
		valor = float.Parse (_quantoAbastecer.text);
		// The price is 4.29 per litre. For example, 42.90 buys 10 litres, which lowers the gauge
		// by 10.
		litros = valor / 4.29f;
		float gasolinaDepois = _quantGasolina;
		gasolinaDepois -= litros;
		// Refuelling needs three things: enough money, a gauge above -60, and a result above -65.
		// Otherwise the first failing check sets the error text.
		if (script_Dinheiro.script.valorDinheiro >= valor && _quantGasolina > -60 && gasolinaDepois > -65) {
			Abastecer ();
			_erros.text = string.Empty;
		} else if (script_Dinheiro.script.valorDinheiro < valor) {
			_erros.text = "Dinheiro Insuficiente!";
		} else if (_quantGasolina <= -60) {
			_erros.text = "Tanque Cheio Patrao!";
		} else if (gasolinaDepois < -65) {
			_erros.text = "Muitos Litros para Tanque!" ;
		}
	}

	void Abastecer(){
		script_Dinheiro.script.removerDinheiro (valor);
		_valor.text = "Valor: " + valor.ToString ("f2");
		_litros.text = "Litros: " + litros.ToString ("f2");
		_quantGasolina -= litros;
	}

	void AcabouGasolina(){
		bikeScript.activeControl = false;
		_acabouGasolina.SetActive (true);
	}

	public void ComprarGasolina(){
		bikeScript.activeControl = true;
		script_Dinheiro.script.removerDinheiro (50);
		// For a fixed 50, the gauge is reset to 40, leaving 20 units before the cutoff at 60.
		_quantGasolina = 40;
		_acabouGasolina.SetActive (false);
	}
}
