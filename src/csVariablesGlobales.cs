using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shared progress flags held as statics, so every script reads and writes one copy. Statics
/// outlive a scene load, which is why Start resets them.
/// </summary>
public class csVariablesGlobales : MonoBehaviour {

	//Variable si se ha encendido la lámpara
	public static bool LamparaActivada;

	//Variable si se ha encendido el altar de la habitación
	public static bool AltarBedroomActivado;

	//Variable si se ha activado la llave fuera de la casa
	public static bool LlaveActivada;

	//Variable si se ha activado el lavatorio del baño
	public static bool LavatorioActivado;

	//Variable si se ha activado las sales en la bañera
	public static bool SalesdeBanioActivado;

	//Variable si se ha activado el inodoro
	public static bool InodoroActivado;

	//Variable si se ha activado el papel higiénico
	public static bool PapelHigienicoActivado;
	 
	//Variable si se ha abierto el altar del inodoro
	public static bool InodoroAltarActivado;

	/// <summary>
	/// Set by RemoteControl on its third click. TV lights up and accepts clicks only once this is
	/// true.
	/// </summary>
	public static bool ControlRemotoActivado;

	public static bool TVConCordonActivado;

	public static bool AltarLivingroomActivado;

	public static bool PuertaDeSalidaActivado;

	/// <summary>
	/// Set by TV when clicked after the remote flag. From then on TV no longer relights itself.
	/// </summary>
	public static bool CordonActivado;

	public static bool VelaSalaMostrada;

    public static bool VelaDormitorioMostrada;

	//Variable si se ha encendido la cocina
	public static bool CocinaAGas;

	//Variable si se ha puesto la cafetera
	public static bool CafeteraItaliana;

	public static bool EspacioMicroondas;

	//Variable si se ha encendido el microondas
	public static bool Microondas;

	//Variable si se ha puesto la paloma
	public static bool Paloma;

	//Variable si se ha encendido el microondas con la paloma dentro
	public static bool MicroondasPaloma;

	//Variable si se ha encendido el microondas del altar
	public static bool MicroondasAltar;


	//Variable si se ha visto pentagrama circular
	public static bool PentagramaCircular;

	//Variable si se ha visto pentagrama estrella
	public static bool PentagramaEstrella;

	//Variable si se ha visto pentagrama pentagonal
	public static bool PentagramaPentagonal;


	//Variable si ha salido demonio OCD
	public static bool DemonioOCD;



	//Variable si se encendieron velas
	public static bool VelasActivado;

	//Variable si se encendieron los cerillos
	public static bool CerillosActivado;

	//Variable si se ha activado la llave inglesa
	public static bool LlaveInglesaActivada;

	//List
	public static List<GameObject> ListaObjetos;

	// Use this for initialization
	void Start () {
		// Resetting here means any flag another script sets before this Start runs in the scene is
		// cleared again.
		LamparaActivada = false;		
		AltarBedroomActivado = false;
        LlaveActivada = false;
		LavatorioActivado = false;
		SalesdeBanioActivado = false;
		InodoroActivado = false;
		PapelHigienicoActivado = false;
		InodoroAltarActivado = false;
		ControlRemotoActivado = false;
		AltarLivingroomActivado = false;
		PuertaDeSalidaActivado = false;

		CocinaAGas = false;
		CafeteraItaliana = false;
		EspacioMicroondas = false;



		Microondas = false;
		Paloma = false;
		MicroondasPaloma = false;
		MicroondasAltar = false;

		PentagramaCircular = false;
		PentagramaEstrella = false;
		PentagramaPentagonal = false;
		DemonioOCD = false;

		VelasActivado = false;

		CerillosActivado = false;

		LlaveInglesaActivada = false;

        CordonActivado = false;
        VelaSalaMostrada = false;
        VelaDormitorioMostrada = false;

		// ListaObjetos is null until this runs, and MousePickUp adds to and counts it. A new list
		// also discards objects stored before a scene load.
		ListaObjetos = new List<GameObject>();
	}

}
