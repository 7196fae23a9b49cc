global using System.ComponentModel.DataAnnotations;
global using RenneVik.Request;
global using RenneVik.Service;
global using RenneVik.EvnoZa.Request;
global using RenneVik.EvnoZa.Response;
