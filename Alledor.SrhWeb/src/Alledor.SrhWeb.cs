/*
 * Builds the executable's path from the application's base directory, checks that it exists, then
 * starts it with the caller's arguments; every failure surfaces as one wrapping exception.
 */
namespace Alledor.SrhWeb
{
	using System;
	using System.IO;
	using System.Diagnostics;
	
	public static class Inicializador
	{
		public static bool Iniciar(string parametros)
		{
			try
			{
				string arquivo = string.Format("{0}{1}", 
				                               AppDomain.CurrentDomain.BaseDirectory, 
				                               @"SRHWeb.exe");
				
				if (!File.Exists(arquivo))
				{
					throw new FileNotFoundException(string.Format("Arquivo {0} não foi encontrado.", arquivo), arquivo);
				}
				
				ProcessStartInfo info = new ProcessStartInfo
				{
					FileName = arquivo, 
					WindowStyle = ProcessWindowStyle.Normal, 
					Arguments = parametros
				};

				Process.Start(info);

				// Never returns false: any failure throws instead.
				return true;
			}
			catch (Exception ex)
			{
				// This also wraps the FileNotFoundException, so callers find it in InnerException.
				throw new Exception("Erro ao iniciar o Sistema de Recursos Humanos Web.", ex);
			}
		}
	}
}
