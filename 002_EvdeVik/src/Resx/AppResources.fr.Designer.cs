namespace EvdeVik.Resx {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Build.Tasks.StronglyTypedResourceBuilder", "15.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AppResources_fr {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources_fr() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvdeVik.Resx.AppResources.fr", typeof(AppResources_fr).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actif.
        /// </summary>
        internal static string Active {
            get {
                return ResourceManager.GetString("Active", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter.
        /// </summary>
        internal static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter un commentaire ou une photo.
        /// </summary>
        internal static string AddCommentOrPicture {
            get {
                return ResourceManager.GetString("AddCommentOrPicture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter un mouvement de correction.
        /// </summary>
        internal static string AddCorrectionTrip {
            get {
                return ResourceManager.GetString("AddCorrectionTrip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter une nouvelle administration.
        /// </summary>
        internal static string AddNewAdministration {
            get {
                return ResourceManager.GetString("AddNewAdministration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Address.
        /// </summary>
        internal static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Administration.
        /// </summary>
        internal static string Administration {
            get {
                return ResourceManager.GetString("Administration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liste de contrôle administrative.
        /// </summary>
        internal static string AdministrationChecklist {
            get {
                return ResourceManager.GetString("AdministrationChecklist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vérifiez l&apos;état de votre véhicule ou envoyez la fiche d&apos;inspection pour confirmer la fin de votre mission. Remplissez la fiche et envoyez-la pour confirmer la fin de votre mission..
        /// </summary>
        internal static string AdministrationChecklistHint {
            get {
                return ResourceManager.GetString("AdministrationChecklistHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Filtر d&apos;administration.
        /// </summary>
        internal static string AdministrationFiltering {
            get {
                return ResourceManager.GetString("AdministrationFiltering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez spécifier les types de filtre à utiliser pour filtrer les administrations par statut..
        /// </summary>
        internal static string AdministrationFilteringText {
            get {
                return ResourceManager.GetString("AdministrationFilteringText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Administrations.
        /// </summary>
        internal static string Administrations {
            get {
                return ResourceManager.GetString("Administrations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;administration.
        /// </summary>
        internal static string AdministrationType {
            get {
                return ResourceManager.GetString("AdministrationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tous.
        /// </summary>
        internal static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Répondre.
        /// </summary>
        internal static string Answer {
            get {
                return ResourceManager.GetString("Answer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Postuler.
        /// </summary>
        internal static string Apply {
            get {
                return ResourceManager.GetString("Apply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actif.
        /// </summary>
        internal static string Assets {
            get {
                return ResourceManager.GetString("Assets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Telechargement temporairement impossible. Veuillez réessayez plus tard..
        /// </summary>
        internal static string AttachmentUploadFailed {
            get {
                return ResourceManager.GetString("AttachmentUploadFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Disponibilité.
        /// </summary>
        internal static string Availability {
            get {
                return ResourceManager.GetString("Availability", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Disponible.
        /// </summary>
        internal static string Available {
            get {
                return ResourceManager.GetString("Available", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dos.
        /// </summary>
        internal static string Back {
            get {
                return ResourceManager.GetString("Back", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pause ou repos.
        /// </summary>
        internal static string BreakOrRest {
            get {
                return ResourceManager.GetString("BreakOrRest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Affaires.
        /// </summary>
        internal static string Business {
            get {
                return ResourceManager.GetString("Business", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calendrier.
        /// </summary>
        internal static string Calendar {
            get {
                return ResourceManager.GetString("Calendar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autorisation de l&apos;appareil photo.
        /// </summary>
        internal static string CameraPermission {
            get {
                return ResourceManager.GetString("CameraPermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette application a besoin d&apos;utiliser l&apos;appareil photo de votre téléphone pour prendre des photos.
        /// </summary>
        internal static string CameraPermissionRequired {
            get {
                return ResourceManager.GetString("CameraPermissionRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre liste de contrôle a été envoyée avec succès..
        /// </summary>
        internal static string ChecklistSentSuccessfully {
            get {
                return ResourceManager.GetString("ChecklistSentSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        internal static string City {
            get {
                return ResourceManager.GetString("City", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Effacer toutes les administrations.
        /// </summary>
        internal static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fermé.
        /// </summary>
        internal static string Closed {
            get {
                return ResourceManager.GetString("Closed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        internal static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleur.
        /// </summary>
        internal static string Color {
            get {
                return ResourceManager.GetString("Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire.
        /// </summary>
        internal static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire obligatoire.
        /// </summary>
        internal static string CommentRequired {
            get {
                return ResourceManager.GetString("CommentRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Navette.
        /// </summary>
        internal static string Commute {
            get {
                return ResourceManager.GetString("Commute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Carte d&apos;entreprise présente.
        /// </summary>
        internal static string CompanyCardPresent {
            get {
                return ResourceManager.GetString("CompanyCardPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compensation.
        /// </summary>
        internal static string Compensation {
            get {
                return ResourceManager.GetString("Compensation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Carte de contrôle présente.
        /// </summary>
        internal static string ControlCardPresent {
            get {
                return ResourceManager.GetString("ControlCardPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déplacement corrigé.
        /// </summary>
        internal static string CorrectionTrip {
            get {
                return ResourceManager.GetString("CorrectionTrip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer nouveau.
        /// </summary>
        internal static string CreateNew {
            get {
                return ResourceManager.GetString("CreateNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devise.
        /// </summary>
        internal static string Currency {
            get {
                return ResourceManager.GetString("Currency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Position actuelle.
        /// </summary>
        internal static string CurrentLocation {
            get {
                return ResourceManager.GetString("CurrentLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Semaine actuelle.
        /// </summary>
        internal static string CurrentWeek {
            get {
                return ResourceManager.GetString("CurrentWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Foncé.
        /// </summary>
        internal static string Dark {
            get {
                return ResourceManager.GetString("Dark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format de date.
        /// </summary>
        internal static string DateNotation {
            get {
                return ResourceManager.GetString("DateNotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Administration par défaut.
        /// </summary>
        internal static string DefaultAdministration {
            get {
                return ResourceManager.GetString("DefaultAdministration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Description.
        /// </summary>
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détails.
        /// </summary>
        internal static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations sur l&apos;appareil.
        /// </summary>
        internal static string DeviceInfo {
            get {
                return ResourceManager.GetString("DeviceInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler les modifications.
        /// </summary>
        internal static string DiscardChanges {
            get {
                return ResourceManager.GetString("DiscardChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous vraiment abandonner les modifications ?.
        /// </summary>
        internal static string DiscardChangesMessage {
            get {
                return ResourceManager.GetString("DiscardChangesMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conduite.
        /// </summary>
        internal static string Drive {
            get {
                return ResourceManager.GetString("Drive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conducteur.
        /// </summary>
        internal static string Driver {
            get {
                return ResourceManager.GetString("Driver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Carte chauffeur présente.
        /// </summary>
        internal static string DriverCardPresent {
            get {
                return ResourceManager.GetString("DriverCardPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conduite.
        /// </summary>
        internal static string Driving {
            get {
                return ResourceManager.GetString("Driving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Courriel.
        /// </summary>
        internal static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Toujours afficher les étiquettes des véhicules (fonctionne uniquement avec le regroupement activé).
        /// </summary>
        internal static string EnableAlwaysShowPinLabels {
            get {
                return ResourceManager.GetString("EnableAlwaysShowPinLabels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activer le regroupement.
        /// </summary>
        internal static string EnableClustering {
            get {
                return ResourceManager.GetString("EnableClustering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe de couleurs du marqueur du véhicule (fonctionne uniquement avec le regroupement activé).
        /// </summary>
        internal static string EnableShowPinGroupColor {
            get {
                return ResourceManager.GetString("EnableShowPinGroupColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher le numéro du véhicule (si activé) dans les marqueurs véhicule (fonctionne uniquement avec le regroupement activé).
        /// </summary>
        internal static string EnableShowVehicleNumber {
            get {
                return ResourceManager.GetString("EnableShowVehicleNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Position finale.
        /// </summary>
        internal static string EndLocation {
            get {
                return ResourceManager.GetString("EndLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Kilométrage de fin (avant correction).
        /// </summary>
        internal static string EndMileageBeforeCorrection {
            get {
                return ResourceManager.GetString("EndMileageBeforeCorrection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heures moteur.
        /// </summary>
        internal static string EngineRunningHours {
            get {
                return ResourceManager.GetString("EngineRunningHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Kilométrage estimé.
        /// </summary>
        internal static string EstimatedMileage {
            get {
                return ResourceManager.GetString("EstimatedMileage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facebook.
        /// </summary>
        internal static string Facebook {
            get {
                return ResourceManager.GetString("Facebook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Feedback.
        /// </summary>
        internal static string Feedback {
            get {
                return ResourceManager.GetString("Feedback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Donnez votre avis.
        /// </summary>
        internal static string FeedbackTitle {
            get {
                return ResourceManager.GetString("FeedbackTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce champ est obligatoire.
        /// </summary>
        internal static string FieldIsRequired {
            get {
                return ResourceManager.GetString("FieldIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Filtre.
        /// </summary>
        internal static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        internal static string EvdeVikWebsiteUrl {
            get {
                return ResourceManager.GetString("EvdeVikWebsiteUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mot de passe oublié.
        /// </summary>
        internal static string ForgotPassword {
            get {
                return ResourceManager.GetString("ForgotPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déplacement de / vers le travail.
        /// </summary>
        internal static string FromToWork {
            get {
                return ResourceManager.GetString("FromToWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Consommation de carburant.
        /// </summary>
        internal static string FuelConsumption {
            get {
                return ResourceManager.GetString("FuelConsumption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à gallon.
        /// </summary>
        internal static string gallon {
            get {
                return ResourceManager.GetString("gallon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Général.
        /// </summary>
        internal static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Graphiques.
        /// </summary>
        internal static string Graphs {
            get {
                return ResourceManager.GetString("Graphs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe.
        /// </summary>
        internal static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accélération brutale.
        /// </summary>
        internal static string HarshAcceleration {
            get {
                return ResourceManager.GetString("HarshAcceleration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Freinage brutal.
        /// </summary>
        internal static string HarshBraking {
            get {
                return ResourceManager.GetString("HarshBraking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Virage brutal.
        /// </summary>
        internal static string HarshTurning {
            get {
                return ResourceManager.GetString("HarshTurning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service d&apos;assistance.
        /// </summary>
        internal static string HelpCenter {
            get {
                return ResourceManager.GetString("HelpCenter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Régime moteur élevé.
        /// </summary>
        internal static string HighEngineSpeed {
            get {
                return ResourceManager.GetString("HighEngineSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à heure.
        /// </summary>
        internal static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impérial.
        /// </summary>
        internal static string Imperial {
            get {
                return ResourceManager.GetString("Imperial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inactif.
        /// </summary>
        internal static string Inactive {
            get {
                return ResourceManager.GetString("Inactive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrée incorrecte.
        /// </summary>
        internal static string IncorrectInput {
            get {
                return ResourceManager.GetString("IncorrectInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations et commentaires.
        /// </summary>
        internal static string InformationAndFeedback {
            get {
                return ResourceManager.GetString("InformationAndFeedback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inspection.
        /// </summary>
        internal static string Inspection {
            get {
                return ResourceManager.GetString("Inspection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ici, vous trouverez la fiche d&apos;inspection des 14 derniers jours..
        /// </summary>
        internal static string InspectionHistoryHint {
            get {
                return ResourceManager.GetString("InspectionHistoryHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Historique des inspections.
        /// </summary>
        internal static string InspectionHistoryTitle {
            get {
                return ResourceManager.GetString("InspectionHistoryTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre fiche d&apos;inspection du véhicule a été envoyée avec succès..
        /// </summary>
        internal static string InspectionSentSuccessfully {
            get {
                return ResourceManager.GetString("InspectionSentSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fiche d&apos;inspection.
        /// </summary>
        internal static string InspectionSheet {
            get {
                return ResourceManager.GetString("InspectionSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune fiche d&apos;inspection trouvée !.
        /// </summary>
        internal static string InspectionSheetNoItems {
            get {
                return ResourceManager.GetString("InspectionSheetNoItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable á Numéro invalide..
        /// </summary>
        internal static string InvalidNumber {
            get {
                return ResourceManager.GetString("InvalidNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à km.
        /// </summary>
        internal static string km {
            get {
                return ResourceManager.GetString("km", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à km.
        /// </summary>
        internal static string kmh {
            get {
                return ResourceManager.GetString("kmh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Derniers résultats.
        /// </summary>
        internal static string LastResults {
            get {
                return ResourceManager.GetString("LastResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Deux dernières semaines.
        /// </summary>
        internal static string LastTwoWeeks {
            get {
                return ResourceManager.GetString("LastTwoWeeks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dernière mise à jour.
        /// </summary>
        internal static string LastUpdate {
            get {
                return ResourceManager.GetString("LastUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dernière mise à jour.
        /// </summary>
        internal static string LastUpdated {
            get {
                return ResourceManager.GetString("LastUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plaque d&apos;immatriculation.
        /// </summary>
        internal static string LicensePlate {
            get {
                return ResourceManager.GetString("LicensePlate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Léger.
        /// </summary>
        internal static string Light {
            get {
                return ResourceManager.GetString("Light", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à litre.
        /// </summary>
        internal static string liter {
            get {
                return ResourceManager.GetString("liter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Localisation.
        /// </summary>
        internal static string Localization {
            get {
                return ResourceManager.GetString("Localization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Localisation.
        /// </summary>
        internal static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autorisation de localisation obligatoire.
        /// </summary>
        internal static string LocationPermissionRequired {
            get {
                return ResourceManager.GetString("LocationPermissionRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service de localisation non disponible.
        /// </summary>
        internal static string LocationServiceDisabled {
            get {
                return ResourceManager.GetString("LocationServiceDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Verrouillé.
        /// </summary>
        internal static string Locked {
            get {
                return ResourceManager.GetString("Locked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion.
        /// </summary>
        internal static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Écran de nom d&apos;utilisateur.
        /// </summary>
        internal static string LoginFailed {
            get {
                return ResourceManager.GetString("LoginFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion.
        /// </summary>
        internal static string LoginWithMicrosoft {
            get {
                return ResourceManager.GetString("LoginWithMicrosoft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déconnexion.
        /// </summary>
        internal static string Logout {
            get {
                return ResourceManager.GetString("Logout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Journaux.
        /// </summary>
        internal static string Logs {
            get {
                return ResourceManager.GetString("Logs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marque.
        /// </summary>
        internal static string Make {
            get {
                return ResourceManager.GetString("Make", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Carte.
        /// </summary>
        internal static string Map {
            get {
                return ResourceManager.GetString("Map", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher les étiquettes de la carte.
        /// </summary>
        internal static string MapLabelDisplay {
            get {
                return ResourceManager.GetString("MapLabelDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mesures.
        /// </summary>
        internal static string Measurements {
            get {
                return ResourceManager.GetString("Measurements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Métrique.
        /// </summary>
        internal static string Metric {
            get {
                return ResourceManager.GetString("Metric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre entreprise a exigé que vous configuriez l&apos;authentification à deux facteurs et continuer à utiliser ZalviTro..
        /// </summary>
        internal static string MFAMustBeConfigured {
            get {
                return ResourceManager.GetString("MFAMustBeConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui, j&apos;ai confirmé qu&apos;il s&apos;agit de moi. Entrez le code d&apos;accès pour confirmer votre identité:.
        /// </summary>
        internal static string MFAVerificationMessage {
            get {
                return ResourceManager.GetString("MFAVerificationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vérification en deux étapes.
        /// </summary>
        internal static string MFAVerificationTitle {
            get {
                return ResourceManager.GetString("MFAVerificationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mi.
        /// </summary>
        internal static string Mi {
            get {
                return ResourceManager.GetString("Mi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échec de la connexion Microsoft. Veuillez contacter le service d&apos;assistance..
        /// </summary>
        internal static string MicrosoftLoginFailed {
            get {
                return ResourceManager.GetString("MicrosoftLoginFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Se connecter à l&apos;aide de Microsoft.
        /// </summary>
        internal static string MicrosoftSignIn {
            get {
                return ResourceManager.GetString("MicrosoftSignIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à mile.
        /// </summary>
        internal static string mile {
            get {
                return ResourceManager.GetString("mile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Kilométrage.
        /// </summary>
        internal static string Mileage {
            get {
                return ResourceManager.GetString("Mileage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Correction de kilométrage.
        /// </summary>
        internal static string MileageCorrection {
            get {
                return ResourceManager.GetString("MileageCorrection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La correction du kilométrage ne peut pas dépasser les 10 000 km..
        /// </summary>
        internal static string MileageCorrectionTooBig {
            get {
                return ResourceManager.GetString("MileageCorrectionTooBig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Kilométrage (km).
        /// </summary>
        internal static string MileagePlaceholder {
            get {
                return ResourceManager.GetString("MileagePlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le dernier kilométrage n&apos;a pas pu être confirmé par le système de votre véhicule..
        /// </summary>
        internal static string MileageRegisteredViaCan {
            get {
                return ResourceManager.GetString("MileageRegisteredViaCan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Minutes.
        /// </summary>
        internal static string Minutes {
            get {
                return ResourceManager.GetString("Minutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modèle.
        /// </summary>
        internal static string Model {
            get {
                return ResourceManager.GetString("Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plus.
        /// </summary>
        internal static string More {
            get {
                return ResourceManager.GetString("More", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à miles par heure.
        /// </summary>
        internal static string mph {
            get {
                return ResourceManager.GetString("mph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un changement de mot de passe est requis.
        /// </summary>
        internal static string NewPasswordRequired {
            get {
                return ResourceManager.GetString("NewPasswordRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous n&apos;êtes pas lié à une administration / un client. Veuillez vous assurer que l&apos;entreprise dont vous êtes un utilisateur a souscrit un abonnement..
        /// </summary>
        internal static string NoAdministrationAvailable {
            get {
                return ResourceManager.GetString("NoAdministrationAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune carte en cours d&apos;utilisation.
        /// </summary>
        internal static string NoCardPresent {
            get {
                return ResourceManager.GetString("NoCardPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune liste de contrôle disponible.
        /// </summary>
        internal static string NoChecklistsAvailable {
            get {
                return ResourceManager.GetString("NoChecklistsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun commentaire disponible.
        /// </summary>
        internal static string NoInfoAvailable {
            get {
                return ResourceManager.GetString("NoInfoAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune fiche d&apos;inspection n&apos;a été trouvée.
        /// </summary>
        internal static string NoInspectionSheetFound {
            get {
                return ResourceManager.GetString("NoInspectionSheetFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que vous n&apos;ayez pas accès à Internet. Connectez-vous à Internet pour utiliser les fonctionnalités de EvdeVik pour Vehicle Inspection..
        /// </summary>
        internal static string NoInternetMessage {
            get {
                return ResourceManager.GetString("NoInternetMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas de location.
        /// </summary>
        internal static string NoLocation {
            get {
                return ResourceManager.GetString("NoLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun.
        /// </summary>
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas de résultat.
        /// </summary>
        internal static string NoResults {
            get {
                return ResourceManager.GetString("NoResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun signal disponible.
        /// </summary>
        internal static string NoSignalsAvailable {
            get {
                return ResourceManager.GetString("NoSignalsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N/A.
        /// </summary>
        internal static string NotAvailable {
            get {
                return ResourceManager.GetString("NotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Filtrage des notifications.
        /// </summary>
        internal static string NotificationFiltering {
            get {
                return ResourceManager.GetString("NotificationFiltering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez spécifier les types de messages que vous aimeriez voir dans votre flux..
        /// </summary>
        internal static string NotificationFilteringText {
            get {
                return ResourceManager.GetString("NotificationFilteringText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Notifications.
        /// </summary>
        internal static string Notifications {
            get {
                return ResourceManager.GetString("Notifications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro.
        /// </summary>
        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format numérique.
        /// </summary>
        internal static string NumberNotation {
            get {
                return ResourceManager.GetString("NumberNotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Désactivé.
        /// </summary>
        internal static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OK.
        /// </summary>
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sur.
        /// </summary>
        internal static string On {
            get {
                return ResourceManager.GetString("On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvert.
        /// </summary>
        internal static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Excès de vitesse.
        /// </summary>
        internal static string Overspeeding {
            get {
                return ResourceManager.GetString("Overspeeding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe parent.
        /// </summary>
        internal static string ParentGroup {
            get {
                return ResourceManager.GetString("ParentGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mot de passe.
        /// </summary>
        internal static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autorisation.
        /// </summary>
        internal static string Permission {
            get {
                return ResourceManager.GetString("Permission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autorisation désactivée.
        /// </summary>
        internal static string PermissionDisabled {
            get {
                return ResourceManager.GetString("PermissionDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une photo est requise pour l&apos;élément sélectionné.
        /// </summary>
        internal static string PhotoIsRequired {
            get {
                return ResourceManager.GetString("PhotoIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code postal.
        /// </summary>
        internal static string PostalCode {
            get {
                return ResourceManager.GetString("PostalCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Appuyez à nouveau sur «Retour» pour quitter..
        /// </summary>
        internal static string PressBackToClose {
            get {
                return ResourceManager.GetString("PressBackToClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Privé.
        /// </summary>
        internal static string Private {
            get {
                return ResourceManager.GetString("Private", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détournement.
        /// </summary>
        internal static string PrivateDetour {
            get {
                return ResourceManager.GetString("PrivateDetour", resourceCulture);
            }
        }
        
        internal static string ZalviTroWebsiteUrl {
            get {
                return ResourceManager.GetString("ZalviTroWebsiteUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Propriétés.
        /// </summary>
        internal static string Properties {
            get {
                return ResourceManager.GetString("Properties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Évaluer.
        /// </summary>
        internal static string Rate {
            get {
                return ResourceManager.GetString("Rate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Donnez votre avis.
        /// </summary>
        internal static string RateTitle {
            get {
                return ResourceManager.GetString("RateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tout lire.
        /// </summary>
        internal static string ReadAll {
            get {
                return ResourceManager.GetString("ReadAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à motif.
        /// </summary>
        internal static string Reason {
            get {
                return ResourceManager.GetString("Reason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de conduite restant du jour (avant correction).
        /// </summary>
        internal static string RemainingDrivingTime {
            get {
                return ResourceManager.GetString("RemainingDrivingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réservé 1.
        /// </summary>
        internal static string Reserved1 {
            get {
                return ResourceManager.GetString("Reserved1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réservé 2.
        /// </summary>
        internal static string Reserved2 {
            get {
                return ResourceManager.GetString("Reserved2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remise à zéro.
        /// </summary>
        internal static string Reset {
            get {
                return ResourceManager.GetString("Reset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Page de réinitialisation.
        /// </summary>
        internal static string ResetPage {
            get {
                return ResourceManager.GetString("ResetPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour activer, veuillez redémarrer l&apos;application..
        /// </summary>
        internal static string RestartToEnable {
            get {
                return ResourceManager.GetString("RestartToEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trajet.
        /// </summary>
        internal static string Route {
            get {
                return ResourceManager.GetString("Route", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarder.
        /// </summary>
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chercher.
        /// </summary>
        internal static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recherchez par nom d&apos;administration.
        /// </summary>
        internal static string SearchByAdministration {
            get {
                return ResourceManager.GetString("SearchByAdministration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rechercher par utilisateur.
        /// </summary>
        internal static string SearchByUser {
            get {
                return ResourceManager.GetString("SearchByUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code de recherche.
        /// </summary>
        internal static string SearchCode {
            get {
                return ResourceManager.GetString("SearchCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrez le code de recherche de votre client / administration, ou tapotez sur «Créer nouveau» pour utiliser Vehicle Inspection pour votre flotte personnelle..
        /// </summary>
        internal static string SearchOrAddAdministration {
            get {
                return ResourceManager.GetString("SearchOrAddAdministration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner une administration.
        /// </summary>
        internal static string SelectAdministration {
            get {
                return ResourceManager.GetString("SelectAdministration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionnez la liste de contrôle administrative à envoyer..
        /// </summary>
        internal static string SelectAdministrationChecklist {
            get {
                return ResourceManager.GetString("SelectAdministrationChecklist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionnez une liste de contrôle administrative pour vérifier l&apos;état de votre véhicule ou l&apos;envoyer pour confirmer la fin de votre mission.
        /// Complétez la fiche d&apos;inspection et envoyez-la pour confirmer la fin de votre mission..
        /// </summary>
        internal static string SelectAdministrationChecklistHint {
            get {
                return ResourceManager.GetString("SelectAdministrationChecklistHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionnez l&apos;apparence.
        /// </summary>
        internal static string SelectAppearance {
            get {
                return ResourceManager.GetString("SelectAppearance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner un conducteur.
        /// </summary>
        internal static string SelectDriver {
            get {
                return ResourceManager.GetString("SelectDriver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionnez un conducteur pour afficher les totaux..
        /// </summary>
        internal static string SelectDriverToOpenTotals {
            get {
                return ResourceManager.GetString("SelectDriverToOpenTotals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner un groupe.
        /// </summary>
        internal static string SelectGroup {
            get {
                return ResourceManager.GetString("SelectGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionnez la fiche d&apos;inspection à envoyer..
        /// </summary>
        internal static string SelectInspectionSheet {
            get {
                return ResourceManager.GetString("SelectInspectionSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionnez le signal.
        /// </summary>
        internal static string SelectSignal {
            get {
                return ResourceManager.GetString("SelectSignal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner une remorque.
        /// </summary>
        internal static string SelectTrailer {
            get {
                return ResourceManager.GetString("SelectTrailer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionnez le type de voyage.
        /// </summary>
        internal static string SelectTripType {
            get {
                return ResourceManager.GetString("SelectTripType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner un type de véhicule.
        /// </summary>
        internal static string SelectVehicleType {
            get {
                return ResourceManager.GetString("SelectVehicleType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner une année.
        /// </summary>
        internal static string SelectYear {
            get {
                return ResourceManager.GetString("SelectYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoyer.
        /// </summary>
        internal static string Send {
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible d&apos;envoyer la liste de contrôle. Veuillez vérifier votre connexion Internet et/ou réessayer plus tard.
        /// Rappelez-vous que vous pouvez toujours la télécharger plus tard depuis le détail du véhicule..
        /// </summary>
        internal static string SendingChecklistFailed {
            get {
                return ResourceManager.GetString("SendingChecklistFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Capteurs.
        /// </summary>
        internal static string Sensors {
            get {
                return ResourceManager.GetString("Sensors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres.
        /// </summary>
        internal static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher l&apos;administration comme premier écran.
        /// </summary>
        internal static string ShowAdministrationAsFirstScreen {
            get {
                return ResourceManager.GetString("ShowAdministrationAsFirstScreen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Toujours afficher les étiquettes des marqueurs véhicule (fonctionne uniquement avec le regroupement activé).
        /// </summary>
        internal static string ShowAlwaysLabelsMarker {
            get {
                return ResourceManager.GetString("ShowAlwaysLabelsMarker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher la description (si applicable) dans les marqueurs véhicule (fonctionne uniquement avec le regroupement activé).
        /// </summary>
        internal static string ShowDescriptionLabel {
            get {
                return ResourceManager.GetString("ShowDescriptionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher les détails (si applicable) dans les marqueurs véhicule (fonctionne uniquement avec le regroupement activé).
        /// </summary>
        internal static string ShowDetailsLabel {
            get {
                return ResourceManager.GetString("ShowDetailsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher le conducteur (si applicable) dans les marqueurs véhicule (fonctionne uniquement avec le regroupement activé).
        /// </summary>
        internal static string ShowDriverLabel {
            get {
                return ResourceManager.GetString("ShowDriverLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher la durée.
        /// </summary>
        internal static string ShowDuration {
            get {
                return ResourceManager.GetString("ShowDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher le groupe (si applicable) dans les marqueurs véhicule (fonctionne uniquement avec le regroupement activé).
        /// </summary>
        internal static string ShowGroupLabel {
            get {
                return ResourceManager.GetString("ShowGroupLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher les initiales&apos;étiquette marqueur véhicule (fonctionne uniquement avec le regroupement activé).
        /// </summary>
        internal static string ShowInitialsMarker {
            get {
                return ResourceManager.GetString("ShowInitialsMarker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher la date de la dernière mise à jour (si applicable) dans les marqueurs véhicule (fonctionne uniquement avec le regroupement activé).
        /// </summary>
        internal static string ShowLastUpdateLabel {
            get {
                return ResourceManager.GetString("ShowLastUpdateLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher la plaque d&apos;immatriculation dans les marqueurs véhicule (fonctionne uniquement avec le regroupement activé).
        /// </summary>
        internal static string ShowLicensePlateLabel {
            get {
                return ResourceManager.GetString("ShowLicensePlateLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher le kilométrage total.
        /// </summary>
        internal static string ShowMileage {
            get {
                return ResourceManager.GetString("ShowMileage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher la valeur du signal (si applicable) dans les marqueurs véhicule (fonctionne uniquement avec le regroupement activé).
        /// </summary>
        internal static string ShowSignalLabel {
            get {
                return ResourceManager.GetString("ShowSignalLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher le numéro du véhicule (si applicable) dans les marqueurs véhicule (fonctionne uniquement avec le regroupement activé).
        /// </summary>
        internal static string ShowVehicleNumberLabel {
            get {
                return ResourceManager.GetString("ShowVehicleNumberLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Signaux.
        /// </summary>
        internal static string Signals {
            get {
                return ResourceManager.GetString("Signals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Signer et envoyer.
        /// </summary>
        internal static string SignAndSendResults {
            get {
                return ResourceManager.GetString("SignAndSendResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &quot;«Signer et envoyer» pour envoyer votre liste de contrôle et clôturer votre feuille de route.
        /// </summary>
        internal static string SignAndSendResultsHint {
            get {
                return ResourceManager.GetString("SignAndSendResultsHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Signature.
        /// </summary>
        internal static string SignatureCaption {
            get {
                return ResourceManager.GetString("SignatureCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trier.
        /// </summary>
        internal static string Sort {
            get {
                return ResourceManager.GetString("Sort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vitesse.
        /// </summary>
        internal static string Speed {
            get {
                return ResourceManager.GetString("Speed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Immobile.
        /// </summary>
        internal static string StandingStill {
            get {
                return ResourceManager.GetString("StandingStill", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Début.
        /// </summary>
        internal static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Position initiale.
        /// </summary>
        internal static string StartLocation {
            get {
                return ResourceManager.GetString("StartLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autorisation de stockage.
        /// </summary>
        internal static string StoragePermission {
            get {
                return ResourceManager.GetString("StoragePermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Par défaut du système.
        /// </summary>
        internal static string SystemDefault {
            get {
                return ResourceManager.GetString("SystemDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        internal static string Telephone {
            get {
                return ResourceManager.GetString("Telephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modèle.
        /// </summary>
        internal static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps.
        /// </summary>
        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aujourd&apos;hui.
        /// </summary>
        internal static string Today {
            get {
                return ResourceManager.GetString("Today", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Distance totale.
        /// </summary>
        internal static string TotalDistance {
            get {
                return ResourceManager.GetString("TotalDistance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le code d&apos;accès n&apos;est pas valide.
        /// </summary>
        internal static string TotpCodeInvalid {
            get {
                return ResourceManager.GetString("TotpCodeInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remorque.
        /// </summary>
        internal static string Trailer {
            get {
                return ResourceManager.GetString("Trailer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trajet.
        /// </summary>
        internal static string Trip {
            get {
                return ResourceManager.GetString("Trip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trajets.
        /// </summary>
        internal static string Trips {
            get {
                return ResourceManager.GetString("Trips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trajets.
        /// </summary>
        internal static string TripsDisplay {
            get {
                return ResourceManager.GetString("TripsDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trajet.
        /// </summary>
        internal static string TripStartEnd {
            get {
                return ResourceManager.GetString("TripStartEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de déplacement.
        /// </summary>
        internal static string TripType {
            get {
                return ResourceManager.GetString("TripType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à États-Unis.
        /// </summary>
        internal static string US {
            get {
                return ResourceManager.GetString("US", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;utilisateur.
        /// </summary>
        internal static string Username {
            get {
                return ResourceManager.GetString("Username", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur de validation.
        /// </summary>
        internal static string ValidationError {
            get {
                return ResourceManager.GetString("ValidationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liste de contrôle du véhicle.
        /// </summary>
        internal static string VehicleChecklist {
            get {
                return ResourceManager.GetString("VehicleChecklist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vehicle Inspection.
        /// </summary>
        internal static string VehicleInspection {
            get {
                return ResourceManager.GetString("VehicleInspection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vérifiez l&apos;état de votre véhicule ou envoyez la fiche d&apos;inspection..
        /// </summary>
        internal static string VehicleInspectionHint {
            get {
                return ResourceManager.GetString("VehicleInspectionHint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version.
        /// </summary>
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Visiter le site web.
        /// </summary>
        internal static string VisitWebsite {
            get {
                return ResourceManager.GetString("VisitWebsite", resourceCulture);
            }
        }
        
        internal static string Website {
            get {
                return ResourceManager.GetString("Website", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bienvenue sur EvdeVik !.
        /// </summary>
        internal static string WelcomeEvdeVik {
            get {
                return ResourceManager.GetString("WelcomeEvdeVik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bienvenue dans Vehicle Inspection !.
        /// </summary>
        internal static string WelcomeZalviTro {
            get {
                return ResourceManager.GetString("WelcomeZalviTro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vehicle Inspection est l&apos;application bien connue pour les conducteurs de véhicules commerciaux qui sera utilisée comme remplacement du carnet de route en papier..
        /// </summary>
        internal static string WelcomeVehicleInspection {
            get {
                return ResourceManager.GetString("WelcomeVehicleInspection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à WhatsApp.
        /// </summary>
        internal static string WhatsApp {
            get {
                return ResourceManager.GetString("WhatsApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Travail.
        /// </summary>
        internal static string Work {
            get {
                return ResourceManager.GetString("Work", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Carte d&apos;atelier présente.
        /// </summary>
        internal static string WorkshopCardPresent {
            get {
                return ResourceManager.GetString("WorkshopCardPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Année.
        /// </summary>
        internal static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hier.
        /// </summary>
        internal static string Yesterday {
            get {
                return ResourceManager.GetString("Yesterday", resourceCulture);
            }
        }
    }
}
