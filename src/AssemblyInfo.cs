using System.Reflection;
using System.Runtime.InteropServices;

// Les informations générales relatives à un assembly dépendent de l'ensemble
// d'attributs suivant. Changez les valeurs de ces attributs pour modifier les informations
// associées à un assembly.
[assembly: AssemblyTitle("Calendar")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Telmetec")]
[assembly: AssemblyProduct("Calendar")]
[assembly: AssemblyCopyright("Copyright ©  2015")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Le paramètre ComVisible avec la valeur false rend les types invisibles dans cet assembly
// aux composants COM.  Si vous devez accéder à un type dans cet assembly à partir de
// COM, affectez la valeur true à l'attribut ComVisible sur ce type.
[assembly: ComVisible(false)]

// Le GUID suivant est pour l'ID de la typelib si ce projet est exposé à COM
[assembly: Guid("2785849b-3cd7-4be6-95f0-6e22761fa899")]

// Les informations de version pour un assembly se composent des quatre valeurs suivantes :
//
//      Version principale
//      Version secondaire 
//      Numéro de build
//      Révision
//
//  Vous pouvez spécifier toutes les valeurs ou indiquer les numéros de build et de révision par défaut
// en utilisant '*', comme indiqué ci-dessous :
[assembly: AssemblyVersion("2015.4.12.1002")]

// Les tests appellent les classes internes du programme.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Calendar.Tests")]
